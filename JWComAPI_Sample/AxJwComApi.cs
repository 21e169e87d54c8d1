/*
 * Wraps a COM ActiveX control for use on a Windows Forms form. The AxHost base creates the COM
 * object from the class id, and AttachInterfaces then casts that object to the _DJwComApi
 * interface and stores it in the shared ocx field. Every property and method forwards straight to
 * that field. No member works until the control has been created: a call before then, or after a
 * failed cast, throws InvalidActiveXStateException naming the member and whether it was a get, a
 * set or a call.
 */
namespace AxJWCOMAPILib
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    
    /// <summary>
    /// Hosts the control of JWCOMAPILib.JwComApiClass on a form. This CLSID must match the string
    /// passed to the base constructor.
    /// </summary>
    [AxHost.ClsidAttribute("{a3c0039a-a936-11d3-bb28-006008c24e95}")]
    [DesignTimeVisible(true)]
    public class AxJwComApi : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds. Every member checks it first and throws
        /// InvalidActiveXStateException rather than a NullReferenceException.
        /// </summary>
        private JWCOMAPILib._DJwComApi ocx;
        
        /// <summary>
        /// AxHost uses this id to create the COM object, and it matches the ClsidAttribute on the
        /// class.
        /// </summary>
        public AxJwComApi() : 
                base("a3c0039a-a936-11d3-bb28-006008c24e95")
        {
        }
        
        /// <summary>
        /// Hidden serialization keeps the form designer from writing a value for this read-only,
        /// run-time-only property into generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual bool Active
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Active;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual string TagList
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TagList", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each get asks the COM object again, since nothing is cached in the wrapper.
                return ocx.TagList;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TagList", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is passed on unchanged, with no null or format check here.
                ocx.TagList = value;
            }
        }
        
        public virtual void Close()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Close();
        }
        
        public virtual bool Open()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns whatever the COM object's Open reports, and the wrapper does nothing further
            // on a false result.
            return this.ocx.Open();
        }
        
        public virtual bool TagSelectDialog()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TagSelectDialog", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TagSelectDialog();
        }
        
        public virtual string get_PLCTagName(int index)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_PLCTagName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The index is passed unchanged, so any range check is left to the COM object.
            return this.ocx.get_PLCTagName(index);
        }
        
        public virtual object get_PLCTagValue(int index)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_PLCTagValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The value comes back as a plain object, so the caller must cast it to the tag's
            // actual type.
            return this.ocx.get_PLCTagValue(index);
        }
        
        /// <summary>
        /// Runs when the control's COM object is created. A failed cast is swallowed and leaves
        /// ocx null, and every member then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the object AxHost created, and the cast throws if that object
                // does not implement _DJwComApi.
                this.ocx = ((JWCOMAPILib._DJwComApi)(this.GetOcx()));
            }
            catch (Exception)
            {
            }
        }
    }
}
