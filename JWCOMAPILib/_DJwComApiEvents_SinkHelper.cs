/*
 * Receives the control's events: the COM object calls PLCTagChange, Timer or Alarm on an instance,
 * and each forwards to the matching public delegate field, doing nothing when that field is null.
 * The internal constructor starts every field empty, so instances come only from this assembly,
 * while the fields can be set from anywhere.
 */
namespace JWCOMAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DJwComApiEvents_SinkHelper : _DJwComApiEvents
    {
        
        public _DJwComApiEvents_PLCTagChangeEventHandler m_PLCTagChangeDelegate;
        
        public _DJwComApiEvents_TimerEventHandler m_TimerDelegate;
        
        public _DJwComApiEvents_AlarmEventHandler m_AlarmDelegate;
        
        /// <summary>
        /// Only zeroed in the constructor; nothing in this class reads it.
        /// </summary>
        public int m_dwCookie;
        
        public void PLCTagChange()
        {
            if ((this.m_PLCTagChangeDelegate != null))
            {
                // A delegate combining several handlers runs all of them, in the order they were
                // combined.
                this.m_PLCTagChangeDelegate();
                return;
            }
        }
        
        public void Timer()
        {
            if ((this.m_TimerDelegate != null))
            {
                this.m_TimerDelegate();
                return;
            }
        }
        
        public void Alarm()
        {
            if ((this.m_AlarmDelegate != null))
            {
                this.m_AlarmDelegate();
                return;
            }
        }
        
        internal _DJwComApiEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PLCTagChangeDelegate = null;
            this.m_TimerDelegate = null;
            this.m_AlarmDelegate = null;
        }
    }
}
