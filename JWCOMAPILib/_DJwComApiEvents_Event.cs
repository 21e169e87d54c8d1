namespace JWCOMAPILib
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The managed event interface. ComEventInterface hands each add_ and remove_ call on the
    /// control to _DJwComApiEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_DJwComApiEvents), typeof(_DJwComApiEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DJwComApiEvents_Event
    {
        
        void add_PLCTagChange(_DJwComApiEvents_PLCTagChangeEventHandler ev);
        
        void remove_PLCTagChange(_DJwComApiEvents_PLCTagChangeEventHandler ev);
        
        void add_Timer(_DJwComApiEvents_TimerEventHandler ev);
        
        void remove_Timer(_DJwComApiEvents_TimerEventHandler ev);
        
        void add_Alarm(_DJwComApiEvents_AlarmEventHandler ev);
        
        void remove_Alarm(_DJwComApiEvents_AlarmEventHandler ev);
    }
}
