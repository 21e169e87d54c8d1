/*
 * Wraps a COM object's connection point container so that handlers for the _DJWSrvCtlEvents source
 * interface can be attached. The constructor only stores the container, and the connection point
 * and sink list stay null until Init runs. Dispose sends cleanup through the finalizer path.
 */
namespace JWSRVCTLLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    // Connection Point Container wrapper class
    internal sealed partial class _DJWSrvCtlEvents_EventProvider : _DJWSrvCtlEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        // 
        // Initializes the wrapper class 
        // 
        private void Init() {
            IConnectionPoint pConnectionPoint = null;
            // The interface's GUID picks which connection point the container returns.
            Guid EventsGuid = typeof(_DJWSrvCtlEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref EventsGuid, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        // 
        // Constructor 
        // 
        public _DJWSrvCtlEvents_EventProvider(object container) {
            // A non-null object that lacks IConnectionPointContainer throws InvalidCastException
            // here.
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            // C# cannot call Finalize directly, so reflection invokes it, and SuppressFinalize
            // then keeps the collector from running it a second time.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
