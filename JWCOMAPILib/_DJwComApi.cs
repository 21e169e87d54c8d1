/*
 * Declares the members the COM control exposes: the tag list, opening and closing, and per-tag
 * name, value, change flag and event switch, each picked out by an integer index. JwComApiClass
 * repeats every member with the same DispId, and FHidden keeps this interface out of view in
 * type-library browsers.
 */
namespace JWCOMAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Pure dispatch interface, so calls go through IDispatch by DispId and the
    /// order of members does not matter.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("A3C00398-A936-11D3-BB28-006008C24E95")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DJwComApi
    {
        
        /// <summary>
        /// Whether the connection is open. Active, TagList and PLCTagValue take DispIds that no
        /// other member uses.
        /// </summary>
        [DispId(1)]
        bool Active
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The tags to watch, set before Open.
        /// </summary>
        [DispId(2)]
        string TagList
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Close();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        int PLCTagCount();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool Open();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void FlushWriteBuffer();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        void DisableAllPLCTagChangeEvnet();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        bool TagSelectDialog();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        void ResetAllPLCTagChangeFlag();
        
        /// <summary>
        /// The tag's current value as a VARIANT, so its type is the tag's own.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_PLCTagValue(int Index);
        
        /// <summary>
        /// One DispId serves both read and write of a tag's name; COM tells the getter from the
        /// setter by the kind of call, not by a separate ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PLCTagName(int Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(16)]
        void set_PLCTagName(int Index, [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(17)]
        bool get_PLCTagChangeFlag(int Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(17)]
        void set_PLCTagChangeFlag(int Index, bool p1);
        
        /// <summary>
        /// Per-tag switch read and written by Index through DispId 18; DisableAllPLCTagChangeEvnet
        /// is declared as a separate call that takes no index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(18)]
        bool get_EnablePLCTagChangeEvent(int Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(18)]
        void set_EnablePLCTagChangeEvent(int Index, bool p1);
        
        /// <summary>
        /// The negative DispId is the one OLE reserves for an About box, so a container can call it
        /// without knowing the rest of this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
    }
}
