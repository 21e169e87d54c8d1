/*
 * Hosts a COM ActiveX control, named by the class ID in the attribute and constructor, as a
 * Windows Forms control through AxHost. AxHost calls AttachInterfaces to cast the hosted object to
 * _DJWSrvCtl and keep it in ocx. Every property and method then forwards to ocx, and throws
 * InvalidActiveXStateException, tagged with the member name and whether it was a get, set or
 * method call, while ocx is still null. CreateSink wires an AxJWSrvCtlEventMulticaster to the
 * control's event interface and keeps the connection cookie, which DetachSink later uses to
 * disconnect.
 */
namespace AxJWSRVCTLLib
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    
    /// <summary>
    /// The same class ID string goes to the base constructor, which uses it to create the COM
    /// object.
    /// </summary>
    [AxHost.ClsidAttribute("{0ee06e2a-27e8-4698-8277-949968d2801d}")]
    [DesignTimeVisible(true)]
    public class AxJWSrvCtl : AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces casts successfully; if the cast fails that exception
        /// is swallowed, so every later member call throws instead.
        /// </summary>
        private JWSRVCTLLib._DJWSrvCtl ocx;
        
        /// <summary>
        /// Receives the COM control's events; created in CreateSink together with the cookie.
        /// </summary>
        private AxJWSrvCtlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Holds the open event connection; DetachSink needs it to disconnect.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        public AxJWSrvCtl() : 
                base("0ee06e2a-27e8-4698-8277-949968d2801d")
        {
            // Lets AxHost show the about box through AboutBox, which throws while ocx is null.
            this.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// Hidden keeps the designer from writing this property into initialization code, where
        /// reading it before ocx exists would throw.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual string ExePath
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ExePath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ExePath;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ExePath", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ExePath = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual int LogTableCount
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LogTableCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LogTableCount;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LogTableCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LogTableCount = value;
            }
        }
        
        public virtual void StopServer()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("StopServer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopServer();
        }
        
        public virtual bool IsActive()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("IsActive", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsActive();
        }
        
        public virtual bool AddMDBtoODCBDsn(string dSNName, string mdbPath)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddMDBtoODCBDsn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddMDBtoODCBDsn(dSNName, mdbPath);
        }
        
        public virtual bool RemoveMDBFromODBCDsn(string dSNName)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RemoveMDBFromODBCDsn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.RemoveMDBFromODBCDsn(dSNName);
        }
        
        /// <summary>
        /// Returns the control's int result unchanged; nothing here checks it.
        /// </summary>
        public virtual int StartServer(string jDDName, string nETName)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("StartServer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StartServer(jDDName, nETName);
        }
        
        /// <summary>
        /// The indexed property is exposed as a get_ and set_ method pair; nm is passed to the
        /// control as an untyped object without any check.
        /// </summary>
        public virtual bool get_LogTableEnabled(object nm)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_LogTableEnabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_LogTableEnabled(nm);
        }
        
        public virtual void set_LogTableEnabled(object nm, bool param0)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("set_LogTableEnabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogTableEnabled(nm, param0);
        }
        
        /// <summary>
        /// pos is a 16-bit value handed straight to the control, which alone decides what positions
        /// are valid.
        /// </summary>
        public virtual string get_LogTableName(short pos)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_LogTableName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_LogTableName(pos);
        }
        
        public virtual void AboutBox()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        protected override void CreateSink()
        {
            try
            {
                // The multicaster must exist first, because the cookie registers it as the sink
                // for the event interface.
                this.eventMulticaster = new AxJWSrvCtlEventMulticaster(this);
                // Failures here are swallowed: the control still works, but no events are raised
                // and cookie stays null.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(JWSRVCTLLib._DJWSrvCtlEvents));
            }
            catch (Exception)
            {
            }
        }
        
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed, cookie is null and the resulting NullReferenceException is
                // caught here as well.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
        
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the hosted COM object; if it does not implement _DJWSrvCtl the
                // cast throws, the exception is caught, and ocx stays null.
                this.ocx = ((JWSRVCTLLib._DJWSrvCtl)(this.GetOcx()));
            }
            catch (Exception)
            {
            }
        }
    }
}
