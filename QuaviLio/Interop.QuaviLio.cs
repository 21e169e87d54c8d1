/*
 * Declares managed COM bindings for a windowed ActiveX control whose dispatch surface mixes
 * standard appearance properties with a call that passes a server name and statement text, plus
 * calls that report row and column counts and return cell text by index. A caller creates the
 * control through the MELNEVANApi coclass interface, which yields a MELNEVANApiClass. None of its
 * members has a managed body, so the runtime sends every property access and method call to the
 * control. Events go the other way: IJWDBApiEvents_Event names the provider that connects the
 * control to a sink. IJWDBApiEvents_SinkHelper is that sink, and each of its methods forwards to a
 * public delegate field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using stdole;
namespace QuaviLio
{
    /// <summary>
    /// Members take implicit values from 0, so taLeftJustify is 0, taRightJustify 1 and taCenter 2.
    /// These integers are what cross to the control, so inserting or reordering members would
    /// change what an existing stored value means to it.
    /// </summary>
    [Guid("92CF976C-E0A7-4DC3-BDC4-ED517B2FF5EB")]
    public enum TxAlignment
    {
        taLeftJustify,
        taRightJustify,
        taCenter
    }

    /// <summary>
    /// Implicit values run bvNone 0, bvLowered 1, bvRaised 2 and bvSpace 3. Both BevelInner and
    /// BevelOuter use this enum, so a change here affects both.
    /// </summary>
    [Guid("6D9FD4FD-7FE9-4952-BAB6-BD839FF93922")]
    public enum TxBevelCut
    {
        bvNone,
        bvLowered,
        bvRaised,
        bvSpace
    }

    /// <summary>
    /// bsNone is 0 and bsSingle is 1; the control receives the integer, so the member order must
    /// stay as it is.
    /// </summary>
    [Guid("E68E342F-039F-4063-99DF-FACAEDEF21A8")]
    public enum TxBorderStyle
    {
        bsNone,
        bsSingle
    }

    /// <summary>
    /// dmManual is 0 and dmAutomatic is 1, the values passed for DragMode.
    /// </summary>
    [Guid("7BCE9654-0538-4763-A105-0D930E8F65C4")]
    public enum TxDragMode
    {
        dmManual,
        dmAutomatic
    }

    /// <summary>
    /// mbLeft is 0, mbRight 1 and mbMiddle 2. No member shown in this file takes this type.
    /// </summary>
    [Guid("9EC40F67-30CE-4032-A7B3-67B8A2735ECE")]
    public enum TxMouseButton
    {
        mbLeft,
        mbRight,
        mbMiddle
    }

    /// <summary>
    /// Instances are created through COM, not in managed code: ComImport with extern members means
    /// every call is routed by the runtime to the control's implementation. The ComSourceInterfaces
    /// string is the event interface's full name followed by a double null terminator.
    /// </summary>
    [ComImport]
    [Guid("AA902517-C51C-4284-A224-7E9122126182")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("QuaviLio.IJWDBApiEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class MELNEVANApiClass : IJWDBApi, MELNEVANApi, IJWDBApiEvents_Event
    {
        /// <summary>
        /// Every accessor here is an InternalCall with runtime code type and has no managed body.
        /// Reading or writing the property is a call into the control, and since PreserveSig is not
        /// set, a failure HRESULT from the control surfaces as an exception.
        /// </summary>
        [DispId(201)]
        public extern virtual TxAlignment Alignment
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(202)]
        public extern virtual bool AutoSize
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(203)]
        public extern virtual TxBevelCut BevelInner
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(204)]
        public extern virtual TxBevelCut BevelOuter
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(205)]
        public extern virtual TxBorderStyle BorderStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// -518 is the standard caption dispatch id. Both accessors marshal the text as a BSTR, so
        /// the string is copied across the boundary in each direction.
        /// </summary>
        [DispId(-518)]
        public extern virtual string Caption
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// -501 is the standard back-colour dispatch id. The value is an OLE_COLOR carried as a
        /// uint, and the control alone decides how its bits are read.
        /// </summary>
        [DispId(-501)]
        [ComAliasName("stdole.OLE_COLOR")]
        public extern virtual uint Color
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(206)]
        public extern virtual bool Ctl3D
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(207)]
        public extern virtual bool UseDockManager
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(208)]
        public extern virtual bool DockSite
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// Carried as a 16-bit short, so a value outside that range cannot be assigned from managed
        /// code.
        /// </summary>
        [DispId(209)]
        public extern virtual short DragCursor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(210)]
        public extern virtual TxDragMode DragMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// -514 is the standard enabled dispatch id.
        /// </summary>
        [DispId(-514)]
        public extern virtual bool Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(211)]
        public extern virtual bool FullRepaint
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// DispId -512 is the standard font property id, so the Font getter, let_Font and set_Font
        /// all address one property; let_Font assigns by value and set_Font assigns by reference.
        /// </summary>
        [DispId(-512)]
        [ComAliasName("stdole.IFontDisp")]
        public extern virtual IFontDisp Font
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// SpecialName marks this as an accessor of the Font property rather than an ordinary
        /// method. The font object is passed in directly as an interface pointer.
        /// </summary>
        [DispId(-512)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void let_Font([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IFontDisp")] IFontDisp Value);
        /// <summary>
        /// Value is passed by reference, so the control receives the address of the caller's
        /// variable and not just the object.
        /// </summary>
        [DispId(-512)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void set_Font([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IFontDisp")] ref IFontDisp Value);
        [DispId(212)]
        public extern virtual bool Locked
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(213)]
        public extern virtual bool ParentBackground
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(214)]
        public extern virtual bool ParentColor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(215)]
        public extern virtual bool ParentCtl3D
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(216)]
        public extern virtual bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(217)]
        public extern virtual bool DoubleBuffered
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// Getter only: callers can read this state through the class but cannot set it.
        /// </summary>
        [DispId(218)]
        public extern virtual bool AlignDisabled
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Read-only count supplied by the control; no setter exists here.
        /// </summary>
        [DispId(219)]
        public extern virtual int VisibleDockClientCount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Returns the control's int result unchanged; this code gives no meaning to its bits.
        /// </summary>
        [DispId(220)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int DrawTextBiDiModeFlagsReadingOnly();
        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void InitiateAction();
        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual bool IsRightToLeft();
        [DispId(223)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual bool UseRightToLeftReading();
        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual bool UseRightToLeftScrollBar();
        /// <summary>
        /// The flag is the only argument; whatever the control does with it happens inside the
        /// control.
        /// </summary>
        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetSubComponent([In] bool IsSubComponent);
        /// <summary>
        /// The control is given the server name and statement as BSTRs; the meaning of the int
        /// result is set by the control, not by this wrapper.
        /// </summary>
        [DispId(226)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int ExecSQL([In][MarshalAs(UnmanagedType.BStr)] string Server, [In][MarshalAs(UnmanagedType.BStr)] string SQL);
        /// <summary>
        /// Counts and cell text describe the result of the most recent ExecSQL, so read them after
        /// that call returns.
        /// </summary>
        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int RowCount();
        /// <summary>
        /// Like RowCount, this takes no arguments and returns the control's int unchanged.
        /// </summary>
        [DispId(228)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int ColCount();
        /// <summary>
        /// Only a column index is taken, so the name does not depend on any row.
        /// </summary>
        [DispId(229)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string ColumnName([In] int Col);
        /// <summary>
        /// Row and Col are passed to the control unchecked; any bounds rule or error on an
        /// out-of-range index comes from the control.
        /// </summary>
        [DispId(230)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string ColumnText([In] int Row, [In] int Col);
        /// <summary>
        /// Close and Disconnect are separate dispatch members, so calling one does not imply the
        /// other here.
        /// </summary>
        [DispId(231)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Close();
        /// <summary>
        /// Takes no arguments and returns nothing, so any failure can only appear as an exception
        /// from the COM call.
        /// </summary>
        [DispId(232)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Disconnect();
        /// <summary>
        /// The events of IJWDBApiEvents_Event; the runtime hands a subscription to
        /// IJWDBApiEvents_EventProvider.
        /// </summary>
        public extern virtual event IJWDBApiEvents_OnCanResizeEventHandler OnCanResize;
        /// <summary>
        /// Each of these events maps to a method of the same name on IJWDBApiEvents. Adding or
        /// removing a handler goes through the event interface rather than a managed field.
        /// </summary>
        public extern virtual event IJWDBApiEvents_OnClickEventHandler OnClick;
        public extern virtual event IJWDBApiEvents_OnConstrainedResizeEventHandler OnConstrainedResize;
        public extern virtual event IJWDBApiEvents_OnDblClickEventHandler OnDblClick;
        public extern virtual event IJWDBApiEvents_OnResizeEventHandler OnResize;
    }

    /// <summary>
    /// The coclass interface: the default interface and the event interface together, with
    /// MELNEVANApiClass as the class that creating it makes.
    /// </summary>
    [ComImport]
    [Guid("DEEEDC4C-0DC0-4AED-8795-29EBF8FE01D5")]
    [CoClass(typeof(MELNEVANApiClass))]
    public interface MELNEVANApi : IJWDBApi, IJWDBApiEvents_Event
    {
    }

    /// <summary>
    /// Dual interface: members can be reached through the vtable or by DispId, so the declaration
    /// order and DispIds must both stay as the control defines them.
    /// </summary>
    [Guid("DEEEDC4C-0DC0-4AED-8795-29EBF8FE01D5")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IJWDBApi
    {
        /// <summary>
        /// Because the interface is dual, each accessor takes its own vtable slot after the three
        /// IUnknown and four IDispatch slots, in the order written. The Alignment getter is
        /// therefore slot 7 and its setter slot 8.
        /// </summary>
        [DispId(201)]
        TxAlignment Alignment
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(202)]
        bool AutoSize
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(203)]
        TxBevelCut BevelInner
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(204)]
        TxBevelCut BevelOuter
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(205)]
        TxBorderStyle BorderStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(-518)]
        string Caption
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// -501 here must match the class member, since both name the same standard back-colour
        /// property.
        /// </summary>
        [DispId(-501)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint Color
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(206)]
        bool Ctl3D
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(207)]
        bool UseDockManager
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(208)]
        bool DockSite
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(209)]
        short DragCursor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(210)]
        TxDragMode DragMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(-514)]
        bool Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(211)]
        bool FullRepaint
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// Only a getter is declared, so it takes one slot. The let_Font and set_Font methods
        /// follow as the next two slots, all three sharing DispId -512.
        /// </summary>
        [DispId(-512)]
        [ComAliasName("stdole.IFontDisp")]
        IFontDisp Font
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(-512)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void let_Font([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IFontDisp")] IFontDisp Value);
        [DispId(-512)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void set_Font([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IFontDisp")] ref IFontDisp Value);
        [DispId(212)]
        bool Locked
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(213)]
        bool ParentBackground
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(214)]
        bool ParentColor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(215)]
        bool ParentCtl3D
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(216)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        [DispId(217)]
        bool DoubleBuffered
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// Read-only, so this entry takes a single slot, where read-write properties take two.
        /// </summary>
        [DispId(218)]
        bool AlignDisabled
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(219)]
        int VisibleDockClientCount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// From here on the entries are plain methods, one slot each, in the same order as on the
        /// class.
        /// </summary>
        [DispId(220)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int DrawTextBiDiModeFlagsReadingOnly();
        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InitiateAction();
        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool IsRightToLeft();
        [DispId(223)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool UseRightToLeftReading();
        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool UseRightToLeftScrollBar();
        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetSubComponent([In] bool IsSubComponent);
        /// <summary>
        /// Declaration order here must match the class above; a member out of place would bind to
        /// the wrong vtable slot.
        /// </summary>
        [DispId(226)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int ExecSQL([In][MarshalAs(UnmanagedType.BStr)] string Server, [In][MarshalAs(UnmanagedType.BStr)] string SQL);
        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int RowCount();
        [DispId(228)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int ColCount();
        [DispId(229)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ColumnName([In] int Col);
        [DispId(230)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ColumnText([In] int Row, [In] int Col);
        [DispId(231)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Close();
        /// <summary>
        /// Last entry: any member added to the interface has to go after this one, or every later
        /// slot shifts.
        /// </summary>
        [DispId(232)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Disconnect();
    }

    /// <summary>
    /// Dispatch-only event source: the control raises these by DispId, so the ids 201 to 205 must
    /// not change while method order is free.
    /// </summary>
    [Guid("7EA3A088-2843-4FD6-A857-61BD1CAB479B")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IJWDBApiEvents
    {
        /// <summary>
        /// The arguments are by-reference, so a handler can change the proposed size and the Resize
        /// flag, and the control reads the new values back.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnCanResize([In][Out] ref int NewWidth, [In][Out] ref int NewHeight, [In][Out] ref bool Resize);
        /// <summary>
        /// No arguments, so this is a plain notification. PreserveSig means the runtime does not
        /// turn the result into an exception for the caller raising it.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnClick();
        /// <summary>
        /// A handler can tighten or widen the limits by writing to these by-reference bounds.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnConstrainedResize([In][Out] ref int MinWidth, [In][Out] ref int MinHeight, [In][Out] ref int MaxWidth, [In][Out] ref int MaxHeight);
        /// <summary>
        /// Same shape as OnClick: no arguments and no value passed back.
        /// </summary>
        [DispId(204)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnDblClick();
        /// <summary>
        /// Like the other event methods, this uses PreserveSig and is matched by DispId 205.
        /// </summary>
        [DispId(205)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnResize();
    }

    /// <summary>
    /// Delegates are not exposed to COM; they exist only to carry managed handlers into the sink.
    /// </summary>
    [ComVisible(false)]
    public delegate void IJWDBApiEvents_OnCanResizeEventHandler([In][Out] ref int NewWidth, [In][Out] ref int NewHeight, [In][Out] ref bool Resize);

    /// <summary>
    /// The signature matches OnClick on IJWDBApiEvents, so the sink can forward the call unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IJWDBApiEvents_OnClickEventHandler();

    /// <summary>
    /// The four ref ints match OnConstrainedResize on IJWDBApiEvents in order: MinWidth, MinHeight,
    /// MaxWidth, MaxHeight.
    /// </summary>
    [ComVisible(false)]
    public delegate void IJWDBApiEvents_OnConstrainedResizeEventHandler([In][Out] ref int MinWidth, [In][Out] ref int MinHeight, [In][Out] ref int MaxWidth, [In][Out] ref int MaxHeight);

    /// <summary>
    /// Matches OnDblClick on IJWDBApiEvents, with no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void IJWDBApiEvents_OnDblClickEventHandler();

    /// <summary>
    /// Matches OnResize on IJWDBApiEvents, with no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void IJWDBApiEvents_OnResizeEventHandler();

    /// <summary>
    /// The managed event interface. ComEventInterface hands each subscription on the control to
    /// IJWDBApiEvents_EventProvider, which advises a sink for it.
    /// </summary>
    [ComEventInterface(typeof(IJWDBApiEvents), typeof(IJWDBApiEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IJWDBApiEvents_Event
    {
        /// <summary>
        /// The event names match the IJWDBApiEvents method names one for one, and each delegate
        /// type matches that method's parameters.
        /// </summary>
        event IJWDBApiEvents_OnCanResizeEventHandler OnCanResize;
        event IJWDBApiEvents_OnClickEventHandler OnClick;
        event IJWDBApiEvents_OnConstrainedResizeEventHandler OnConstrainedResize;
        event IJWDBApiEvents_OnDblClickEventHandler OnDblClick;
        event IJWDBApiEvents_OnResizeEventHandler OnResize;
    }

    /// <summary>
    /// Sink object passed to the control's connection point; each event method forwards to its
    /// delegate field.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IJWDBApiEvents_SinkHelper : IJWDBApiEvents
    {
        /// <summary>
        /// Public so code outside the class can set and clear it. Null means no handler, and a
        /// non-null value may be a multicast chain.
        /// </summary>
        public IJWDBApiEvents_OnCanResizeEventHandler m_OnCanResizeDelegate;
        /// <summary>
        /// Holds the OnClick handlers; while it is null, OnClick does nothing.
        /// </summary>
        public IJWDBApiEvents_OnClickEventHandler m_OnClickDelegate;
        /// <summary>
        /// Holds the handlers that receive the four bounds by reference.
        /// </summary>
        public IJWDBApiEvents_OnConstrainedResizeEventHandler m_OnConstrainedResizeDelegate;
        /// <summary>
        /// Holds the OnDblClick handlers; while it is null, OnDblClick does nothing.
        /// </summary>
        public IJWDBApiEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        /// <summary>
        /// Holds the OnResize handlers; while it is null, OnResize does nothing.
        /// </summary>
        public IJWDBApiEvents_OnResizeEventHandler m_OnResizeDelegate;
        /// <summary>
        /// Cookie returned when the sink is advised; it is needed again to unadvise, so it has to
        /// be kept for the sink's whole lifetime.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// With no handler attached the arguments are left unchanged, so the control keeps its own
        /// proposed values.
        /// </summary>
        public void OnCanResize(ref int a, ref int b, ref bool c)
        {
            // Reading the field once and calling it avoids nothing: a handler removed on another
            // thread between the check and the call can still fail, so the same thread should
            // attach and detach.
            if (m_OnCanResizeDelegate != null)
            {
                // The same references are passed to each handler in a multicast chain, so a later
                // handler sees what an earlier one wrote, and the last write wins. If the control
                // proposes a width of 200 and one handler sets 150, the control reads back 150.
                m_OnCanResizeDelegate(ref a, ref b, ref c);
                // Nothing follows the if block, so this return ends the method exactly as falling
                // through would.
                return;
            }
        }

        /// <summary>
        /// Called by the control through DispId 202. With no handler attached it returns at once,
        /// and the control sees no effect.
        /// </summary>
        public void OnClick()
        {
            if (m_OnClickDelegate != null)
            {
                // All handlers in the chain run in order on the calling thread. An exception from
                // one stops the rest from running.
                m_OnClickDelegate();
                return;
            }
        }

        /// <summary>
        /// Follows the same pattern as OnCanResize. If MaxWidth comes in as 800 and a handler
        /// writes 600, the control reads back 600 as the limit.
        /// </summary>
        public void OnConstrainedResize(ref int a, ref int b, ref int c, ref int d)
        {
            if (m_OnConstrainedResizeDelegate != null)
            {
                // Each handler in the chain gets the same four references, so the values it sees
                // already include changes made by earlier handlers.
                m_OnConstrainedResizeDelegate(ref a, ref b, ref c, ref d);
                return;
            }
        }

        /// <summary>
        /// Called by the control through DispId 204. With no handler attached it returns without
        /// doing anything.
        /// </summary>
        public void OnDblClick()
        {
            if (m_OnDblClickDelegate != null)
            {
                // Runs every attached handler in order. An exception from one stops the ones after
                // it.
                m_OnDblClickDelegate();
                return;
            }
        }

        /// <summary>
        /// Plain notification; nothing is returned to the control.
        /// </summary>
        public void OnResize()
        {
            // With no handler attached nothing runs, and the control carries on.
            if (m_OnResizeDelegate != null)
            {
                m_OnResizeDelegate();
                return;
            }
        }

        /// <summary>
        /// Internal so that only this assembly can create sinks. Every field starts empty and the
        /// cookie starts at 0 until the sink is advised.
        /// </summary>
        internal IJWDBApiEvents_SinkHelper()
        {
            // Assigning 0 and null here repeats the defaults the runtime already gives these
            // fields, so the sink starts in the same state either way.
            m_dwCookie = 0;
            m_OnCanResizeDelegate = null;
            m_OnClickDelegate = null;
            m_OnConstrainedResizeDelegate = null;
            m_OnDblClickDelegate = null;
            m_OnResizeDelegate = null;
        }
    }
}
