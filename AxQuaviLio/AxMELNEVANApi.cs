/*
 * Wraps a COM ActiveX control, identified by its CLSID, as a Windows Forms control by deriving
 * from AxHost. AttachInterfaces casts the hosted object to QuaviLio.IJWDBApi and stores it in ocx.
 * Almost every property and method then checks that field and forwards the call, throwing
 * InvalidActiveXStateException while it is null; Enabled and Font instead fall back to the
 * inherited Control values. CreateSink needs ocx to be set already: it connects an
 * AxMELNEVANApiEventMulticaster to the control's IJWDBApiEvents connection point, and DetachSink
 * breaks that link. COM events pass through the multicaster into the Raise methods and out to the
 * .NET events, and by-ref arguments are copied back so handlers can change them.
 */
namespace AxQuaviLio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// DesignTimeVisible lets the designer show the control, and ClsidAttribute records the same
    /// CLSID the constructor passes to AxHost, so the two strings must stay identical.
    /// </summary>
    [DesignTimeVisible(true)]
    [ClsidAttribute("{aa902517-c51c-4284-a224-7e9122126182}")]
    public class AxMELNEVANApi : AxHost
    {
        
        /// <summary>
        /// Typed reference to the hosted COM object. It is null until AttachInterfaces succeeds and
        /// stays null if the cast there fails; every guarded member below tests for that state.
        /// </summary>
        private QuaviLio.IJWDBApi ocx;
        
        /// <summary>
        /// Receives COM event calls from the control and routes them back into this class. It is
        /// created in CreateSink and held here for as long as the connection exists.
        /// </summary>
        private AxMELNEVANApiEventMulticaster eventMulticaster;

        /// <summary>
        /// Handle for the connection-point advise made in CreateSink; DetachSink calls Disconnect
        /// on it to stop events. It stays null if CreateSink failed before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Passes the CLSID, without braces, to AxHost, which uses it to create the COM object
        /// later; no interface is attached yet, so ocx is still null when the constructor returns.
        /// </summary>
        public AxMELNEVANApi() : 
                base("aa902517-c51c-4284-a224-7e9122126182")
        {
        }

        /// <summary>
        /// Like most properties below, both accessors throw InvalidActiveXStateException with the
        /// member name and access kind when ocx is null, so using them before attachment fails
        /// instead of returning a default. Otherwise the value passes straight through, with no
        /// check or cache here. DispId matches the control's dispatch id, and Hidden keeps the
        /// designer from writing the value into form code.
        /// </summary>
        [DispId(201)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuaviLio.TxAlignment Alignment
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Alignment", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Alignment;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Alignment", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Alignment = value;
            }
        }
        
        /// <summary>
        /// Exposed as CtlAutoSize but reads and writes the control's AutoSize, which keeps it
        /// separate from the inherited Control.AutoSize that belongs to the WinForms host.
        /// </summary>
        [DispId(202)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CtlAutoSize
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoSize;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoSize = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(203)]
        public virtual QuaviLio.TxBevelCut BevelInner
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BevelInner", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BevelInner;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BevelInner", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BevelInner = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(204)]
        public virtual QuaviLio.TxBevelCut BevelOuter
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BevelOuter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BevelOuter;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BevelOuter", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BevelOuter = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(205)]
        public virtual QuaviLio.TxBorderStyle BorderStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderStyle = value;
            }
        }
        
        /// <summary>
        /// Negative DispIds such as this one fall in the range OLE reserves for standard
        /// properties; the value is a plain string forwarded in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-518)]
        public virtual string Caption
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Caption;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Caption = value;
            }
        }
        
        /// <summary>
        /// Converts between the control's OLE color, a UInt32 as ComAliasName notes, and
        /// System.Drawing.Color through AxHost helpers. A Color assigned here is packed into an OLE
        /// color before it reaches the control and is unpacked again on read.
        /// </summary>
        [DispId(-501)]
        [System.Runtime.InteropServices.ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color Color
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(this.ocx.Color);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Color = AxHost.GetOleColorFromColor(value);
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(206)]
        public virtual bool Ctl3D
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ctl3D", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Ctl3D;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Ctl3D", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Ctl3D = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(207)]
        public virtual bool UseDockManager
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UseDockManager", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UseDockManager;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UseDockManager", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UseDockManager = value;
            }
        }
        
        [DispId(208)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DockSite
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DockSite", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DockSite;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DockSite", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DockSite = value;
            }
        }
        
        /// <summary>
        /// The short is passed through unchanged; any range rule for it is left to the control.
        /// </summary>
        [DispId(209)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DragCursor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DragCursor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DragCursor;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DragCursor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DragCursor = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(210)]
        public virtual QuaviLio.TxDragMode DragMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DragMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DragMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DragMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DragMode = value;
            }
        }
        
        /// <summary>
        /// Unlike the guarded properties, this override never throws. The getter reads the control
        /// only when ocx is set and PropsValid reports true, and otherwise returns the inherited
        /// Control value.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-514)]
        public override bool Enabled
        {
            get
            {
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    return this.ocx.Enabled;
                }
                return base.Enabled;
            }
            // The inherited state is set first, so it holds the value even while ocx is null. This
            // setter pushes the value to the control only when the control is attached.
            set
            {
                base.Enabled = value;
                if ((this.ocx != null))
                {
                    this.ocx.Enabled = value;
                }
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(211)]
        public virtual bool FullRepaint
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FullRepaint", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FullRepaint;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FullRepaint", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FullRepaint = value;
            }
        }
        
        /// <summary>
        /// Follows the Enabled pattern: when ocx is set and PropsValid is true, the getter converts
        /// the control's IFontDisp to a System.Drawing.Font, and otherwise it returns the inherited
        /// Font.
        /// </summary>
        [Browsable(true)]
        [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-512)]
        public override System.Drawing.Font Font
        {
            get
            {
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    return AxHost.GetFontFromIFont(this.ocx.Font);
                }
                return base.Font;
            }

            set
            {
                // The conversion runs before any state changes, so if it throws, neither base.Font
                // nor the control is touched. let_Font then hands the converted font to the
                // control only when it is attached.
                stdole.IFontDisp iFont = (stdole.IFontDisp)AxHost.GetIFontFromFont(value);
                base.Font = value;
                if ((this.ocx != null))
                {
                    this.ocx.let_Font(iFont);
                }
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(212)]
        public virtual bool Locked
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Locked;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Locked = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(213)]
        public virtual bool ParentBackground
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ParentBackground", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ParentBackground;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ParentBackground", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ParentBackground = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(214)]
        public virtual bool ParentColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ParentColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ParentColor;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ParentColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ParentColor = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(215)]
        public virtual bool ParentCtl3D
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ParentCtl3D", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ParentCtl3D;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ParentCtl3D", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ParentCtl3D = value;
            }
        }
        
        /// <summary>
        /// Reads and writes the control's Visible under another name, so Control.Visible on the
        /// host and the control's own visibility are separate values.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(216)]
        public virtual bool CtlVisible
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Visible;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Visible = value;
            }
        }
        
        /// <summary>
        /// Browsable(false) hides this from the property grid, but code can still reach it, and it
        /// keeps the same ocx guard.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(217)]
        public virtual bool DoubleBuffered
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DoubleBuffered;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DoubleBuffered = value;
            }
        }
        
        /// <summary>
        /// Read-only: there is no setter, and each read goes to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(218)]
        public virtual bool AlignDisabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AlignDisabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AlignDisabled;
            }
        }
        
        /// <summary>
        /// Also read-only. The wrapper keeps no copy, so each access asks the control for the
        /// current count.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(219)]
        public virtual int VisibleDockClientCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VisibleDockClientCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VisibleDockClientCount;
            }
        }
        
        /// <summary>
        /// These events fire only after CreateSink has connected the multicaster, and with no
        /// subscriber the matching Raise method does nothing. The two resize events carry mutable
        /// argument objects whose fields flow back to the control.
        /// </summary>
        public event IJWDBApiEvents_OnCanResizeEventHandler OnCanResize;
        
        public event System.EventHandler OnClick;
        
        public event IJWDBApiEvents_OnConstrainedResizeEventHandler OnConstrainedResize;
        
        public event System.EventHandler OnDblClick;
        
        public event System.EventHandler OnResize;
        
        /// <summary>
        /// From here on, each method throws InvalidActiveXStateException with MethodInvoke when ocx
        /// is null, and otherwise calls the control with the same arguments and returns its result
        /// unchanged.
        /// </summary>
        public virtual int DrawTextBiDiModeFlagsReadingOnly()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DrawTextBiDiModeFlagsReadingOnly", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DrawTextBiDiModeFlagsReadingOnly();
        }
        
        public virtual void InitiateAction()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InitiateAction", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InitiateAction();
        }
        
        public virtual bool IsRightToLeft()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("IsRightToLeft", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsRightToLeft();
        }
        
        public virtual bool UseRightToLeftReading()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("UseRightToLeftReading", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.UseRightToLeftReading();
        }
        
        public virtual bool UseRightToLeftScrollBar()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("UseRightToLeftScrollBar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.UseRightToLeftScrollBar();
        }
        
        public virtual void SetSubComponent(bool isSubComponent)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetSubComponent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSubComponent(isSubComponent);
        }
        
        /// <summary>
        /// Passes both strings to the control exactly as given, with no null or empty check on this
        /// side, and returns the control's integer result without interpreting it.
        /// </summary>
        public virtual int ExecSQL(string server, string sQL)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ExecSQL", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExecSQL(server, sQL);
        }
        
        /// <summary>
        /// RowCount and ColCount ask the control on every call; nothing is cached here, so each
        /// call crosses into COM.
        /// </summary>
        public virtual int RowCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RowCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.RowCount();
        }
        
        public virtual int ColCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ColCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ColCount();
        }
        
        /// <summary>
        /// The column index is forwarded without a check, so the control decides which indexes are
        /// valid and what happens outside that range.
        /// </summary>
        public virtual string ColumnName(int col)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ColumnName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ColumnName(col);
        }
        
        /// <summary>
        /// Row and column are forwarded in that order without a check, like the index in
        /// ColumnName.
        /// </summary>
        public virtual string ColumnText(int row, int col)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ColumnText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ColumnText(row, col);
        }
        
        /// <summary>
        /// Forwards to the control only: it does not dispose this AxHost or clear ocx, so the
        /// wrapper's guards still pass afterwards.
        /// </summary>
        public virtual void Close()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Close();
        }
        
        /// <summary>
        /// Calls the control's own Disconnect method. It has nothing to do with cookie.Disconnect
        /// in DetachSink, which only removes the event connection.
        /// </summary>
        public virtual void Disconnect()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Disconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Disconnect();
        }
        

        /// <summary>
        /// AxHost calls this to hook up events. It uses ocx, so AttachInterfaces must have set it
        /// first. Any exception, such as one from a null ocx or from a control without the
        /// connection point, is swallowed, and the .NET events then never fire and no error is
        /// reported.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxMELNEVANApiEventMulticaster(this);
                // ConnectionPointCookie finds the control's connection point for IJWDBApiEvents
                // and advises the multicaster on it, so the control's event calls arrive at the
                // multicaster's methods.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(QuaviLio.IJWDBApiEvents));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the event connection. If CreateSink never produced a cookie, calling Disconnect
        /// on the null field throws, and the empty catch absorbs it, so detaching never fails
        /// outward.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists; GetOcx returns the object and the cast
        /// gives the typed interface. If the object does not implement QuaviLio.IJWDBApi, the
        /// exception is swallowed and ocx stays null, so every guarded member throws
        /// InvalidActiveXStateException from then on.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((QuaviLio.IJWDBApi)(this.GetOcx()));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Internal, so the multicaster in this assembly can call it while outside code cannot. It
        /// invokes the event if any handler is attached and otherwise returns, so an event with no
        /// subscriber is dropped.
        /// </summary>
        internal void RaiseOnOnCanResize(object sender, IJWDBApiEvents_OnCanResizeEvent e)
        {
            if ((this.OnCanResize != null))
            {
                this.OnCanResize(sender, e);
            }
        }
        
        internal void RaiseOnOnClick(object sender, System.EventArgs e)
        {
            if ((this.OnClick != null))
            {
                this.OnClick(sender, e);
            }
        }
        
        internal void RaiseOnOnConstrainedResize(object sender, IJWDBApiEvents_OnConstrainedResizeEvent e)
        {
            if ((this.OnConstrainedResize != null))
            {
                this.OnConstrainedResize(sender, e);
            }
        }
        
        internal void RaiseOnOnDblClick(object sender, System.EventArgs e)
        {
            if ((this.OnDblClick != null))
            {
                this.OnDblClick(sender, e);
            }
        }
        
        internal void RaiseOnOnResize(object sender, System.EventArgs e)
        {
            if ((this.OnResize != null))
            {
                this.OnResize(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Handler type for OnCanResize; the handler receives the wrapper as sender and may change the
    /// fields of e.
    /// </summary>
    public delegate void IJWDBApiEvents_OnCanResizeEventHandler(object sender, IJWDBApiEvents_OnCanResizeEvent e);

    /// <summary>
    /// Carries the OnCanResize values as public mutable fields. The multicaster reads them back
    /// after the handlers run, so writes here become the control's by-ref results.
    /// </summary>
    public class IJWDBApiEvents_OnCanResizeEvent
    {
        public int newWidth;
        public int newHeight;
        public bool resize;
        public IJWDBApiEvents_OnCanResizeEvent(int newWidth, int newHeight, bool resize)
        {
            this.newWidth = newWidth;
            this.newHeight = newHeight;
            this.resize = resize;
        }
    }
    
    /// <summary>
    /// ClassInterface(None) means COM sees only the implemented IJWDBApiEvents interface, which is
    /// the sink ConnectionPointCookie advises. Each method turns one COM event call into a .NET
    /// event on parent.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxMELNEVANApiEventMulticaster : QuaviLio.IJWDBApiEvents
    {
        
        /// <summary>
        /// The wrapper whose Raise methods receive every event; it is fixed at construction.
        /// </summary>
        private AxMELNEVANApi parent;

        public AxMELNEVANApiEventMulticaster(AxMELNEVANApi parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// Copies the by-ref inputs into an event object, raises the event, then copies the fields
        /// back so handler changes reach the control. Example: the control calls with newWidth 300,
        /// newHeight 200 and resize true, and a handler sets e.resize to false; on return resize is
        /// false and the sizes are still 300 and 200. With no handler, all three come back
        /// unchanged.
        /// </summary>
        public virtual void OnCanResize(ref int newWidth, ref int newHeight, ref bool resize)
        {
            IJWDBApiEvents_OnCanResizeEvent e = new IJWDBApiEvents_OnCanResizeEvent(newWidth, newHeight, resize);
            // The sender is the wrapper, not the multicaster, so handlers see the control they
            // subscribed to.
            this.parent.RaiseOnOnCanResize(this.parent, e);
            newWidth = e.newWidth;
            newHeight = e.newHeight;
            resize = e.resize;
        }
        
        /// <summary>
        /// Click, double-click and resize carry no data, so each call builds a fresh empty
        /// EventArgs.
        /// </summary>
        public virtual void OnClick()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnClick(this.parent, e);
        }
        
        /// <summary>
        /// Uses the same copy-in, raise, copy-back order as OnCanResize, over four limits. Example:
        /// with inputs 0, 0, 800 and 600, a handler that sets e.maxWidth to 1024 sends 0, 0, 1024
        /// and 600 back to the control.
        /// </summary>
        public virtual void OnConstrainedResize(ref int minWidth, ref int minHeight, ref int maxWidth, ref int maxHeight)
        {
            IJWDBApiEvents_OnConstrainedResizeEvent e = new IJWDBApiEvents_OnConstrainedResizeEvent(minWidth, minHeight, maxWidth, maxHeight);
            this.parent.RaiseOnOnConstrainedResize(this.parent, e);
            minWidth = e.minWidth;
            minHeight = e.minHeight;
            maxWidth = e.maxWidth;
            maxHeight = e.maxHeight;
        }
        
        public virtual void OnDblClick()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnDblClick(this.parent, e);
        }
        
        public virtual void OnResize()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnResize(this.parent, e);
        }
    }
    
    /// <summary>
    /// Handler type for OnConstrainedResize, shaped like the OnCanResize delegate.
    /// </summary>
    public delegate void IJWDBApiEvents_OnConstrainedResizeEventHandler(object sender, IJWDBApiEvents_OnConstrainedResizeEvent e);
    
    /// <summary>
    /// Holds the four size limits as public writable fields, so handlers can adjust them in place
    /// before the multicaster copies them back.
    /// </summary>
    public class IJWDBApiEvents_OnConstrainedResizeEvent
    {
        public int minWidth;
        public int minHeight;
        public int maxWidth;
        public int maxHeight;
        public IJWDBApiEvents_OnConstrainedResizeEvent(int minWidth, int minHeight, int maxWidth, int maxHeight)
        {
            this.minWidth = minWidth;
            this.minHeight = minHeight;
            this.maxWidth = maxWidth;
            this.maxHeight = maxHeight;
        }
    }
}
