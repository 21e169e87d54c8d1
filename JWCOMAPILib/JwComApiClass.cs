/*
 * Gives managed code a class for a COM control: creating it with new has the runtime create the
 * COM object named by the Guid attribute, and since every extern member here has no .NET body,
 * each call is passed on to that object. Methods and properties go out through _DJwComApi, while
 * the three events come back through _DJwComApiEvents and are tied to .NET delegates by the add_
 * and remove_ members.
 */
namespace JWCOMAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("A3C0039A-A936-11D3-BB28-006008C24E95")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("JWCOMAPILib._DJwComApiEvents\0\0")]
    public class JwComApiClass : _DJwComApi, JwComApi, _DJwComApiEvents_Event
    {
        
        [DispId(1)]
        public virtual extern bool Active
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshalled both ways as a COM BSTR, so the .NET string is copied into and out of COM
        /// memory on each get or set.
        /// </summary>
        [DispId(2)]
        public virtual extern string TagList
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
        public virtual extern void Close();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int PLCTagCount();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool Open();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void FlushWriteBuffer();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void DisableAllPLCTagChangeEvnet();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern bool TagSelectDialog();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void ResetAllPLCTagChangeFlag();
        
        /// <summary>
        /// DispId 15 has only a getter, so tag values are read-only here; UnmanagedType.Struct
        /// returns the VARIANT as a boxed object whose .NET type follows the value's VARIANT type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_PLCTagValue(int Index);
        
        /// <summary>
        /// The get_ and set_ methods sharing DispId 16 are the two halves of one indexed COM
        /// property, written as a method pair that takes the index explicitly, as in
        /// set_PLCTagName(0, name).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_PLCTagName(int Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(16)]
        public virtual extern void set_PLCTagName(int Index, [MarshalAs(UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// DispId 17 pairs the same way: get_ reads and set_ writes one tag's change flag, both by
        /// Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(17)]
        public virtual extern bool get_PLCTagChangeFlag(int Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(17)]
        public virtual extern void set_PLCTagChangeFlag(int Index, bool p1);
        
        /// <summary>
        /// DispId 18 likewise pairs a per-tag getter and setter for whether change events are
        /// enabled for that Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(18)]
        public virtual extern bool get_EnablePLCTagChangeEvent(int Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(18)]
        public virtual extern void set_EnablePLCTagChangeEvent(int Index, bool p1);
        
        /// <summary>
        /// -552 is the standard OLE dispatch ID for a control's About box (DISPID_ABOUTBOX).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// The add_ and remove_ members of _DJwComApiEvents_Event; the runtime hands them to
        /// _DJwComApiEvents_EventProvider.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_PLCTagChange(_DJwComApiEvents_PLCTagChangeEventHandler ev);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_PLCTagChange(_DJwComApiEvents_PLCTagChangeEventHandler ev);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_Timer(_DJwComApiEvents_TimerEventHandler ev);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_Timer(_DJwComApiEvents_TimerEventHandler ev);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_Alarm(_DJwComApiEvents_AlarmEventHandler ev);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_Alarm(_DJwComApiEvents_AlarmEventHandler ev);
    }
}
