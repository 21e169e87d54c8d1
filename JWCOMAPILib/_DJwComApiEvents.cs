/*
 * Lists the three callbacks the COM control raises, by DispId 1 to 3. None carries arguments, so a
 * handler can learn what changed only by calling back into the control;
 * _DJwComApiEvents_SinkHelper implements this interface to receive them.
 */
namespace JWCOMAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("A3C00399-A936-11D3-BB28-006008C24E95")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DJwComApiEvents
    {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void PLCTagChange();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Timer();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Alarm();
    }
}
