using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace QuaviLio
{
    internal sealed partial class IJWDBApiEvents_EventProvider: 
        QuaviLio.IJWDBApiEvents_Event,
        IDisposable
    {
        /// <summary>
        /// Kept for the provider's whole lifetime so that Init can look up the connection point
        /// again after the last handler is removed and the point is released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Array of current event sinks
        /// </summary>

        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Cached ConnectionPoint for the default source interface
        /// </summary>

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs lazily on the first add, and again on the first add after a full release. In both
        /// cases the helper list is either unset or already null, so replacing it drops no live
        /// sinks.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The event interface's ID, passed to FindConnectionPoint.
            Guid tmpGUID = typeof(IJWDBApiEvents).GUID;
            // A failing HRESULT from the container surfaces as a COMException, so the provider
            // stays uninitialized and the add that called Init fails.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out connectionPoint);
            m_ConnectionPoint = connectionPoint;

            // Create the sink helper array
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Listener registration/deregistration
        /// methods
        /// </summary>
        public event QuaviLio.IJWDBApiEvents_OnCanResizeEventHandler OnCanResize
        {
            // All five events share one connection point and one helper list. Every add and remove
            // locks this same instance so Init, Advise and the final release cannot interleave.
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // A null connection point means there have been no subscriptions yet or the
                    // last one was removed; either way the point and list must be rebuilt.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // Create a new sink
                    IJWDBApiEvents_SinkHelper EventSinkHelper = new IJWDBApiEvents_SinkHelper();
                    // Each handler gets its own sink and its own Advise cookie. Adding the same
                    // delegate twice therefore creates two independent registrations.
                    int cookie = 0;
                    // Register the sink with the connection point.
                    m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                    // Initialize sink helper with cookie and delegate
                    EventSinkHelper.m_dwCookie = cookie;
                    // A sink carries only one delegate and leaves the other event slots null,
                    // which is what lets remove tell apart sinks that belong to different events.
                    EventSinkHelper.m_OnCanResizeDelegate = value;
                    // The helper is stored only after Advise returned a cookie; if Advise throws,
                    // the list is left unchanged.
                    m_aEventSinkHelpers.Add(EventSinkHelper);
                }
                finally
                {
                    // Release happens in finally so an exception from Init or Advise cannot leave
                    // the provider locked.
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Removing a handler that was never added, or removing after everything was released,
            // finds nothing and returns quietly.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Null here means the provider was never initialized or its last sink was
                    // already released.
                    if (m_aEventSinkHelpers != null)
                    {
                        // The count is captured before any removal. A value of 1 later therefore
                        // means the list has just become empty.
                        int helperCount = m_aEventSinkHelpers.Count;
                        IJWDBApiEvents_SinkHelper tmpEventSinkHelper;
                        int i = 0;
                        // An empty list skips the scan, because the loop body reads element 0
                        // unconditionally.
                        if (0 < helperCount)
                        {
                            for (; ; )
                            {
                                tmpEventSinkHelper = (IJWDBApiEvents_SinkHelper)m_aEventSinkHelpers[i];
                                // Delegate equality compares target and method, so a new delegate
                                // built from the same instance method matches the stored one.
                                if (null != tmpEventSinkHelper.m_OnCanResizeDelegate && tmpEventSinkHelper.m_OnCanResizeDelegate.Equals(value))
                                {
                                    // Found a matching delegate. Remove it from the array.
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    // Unregister the sink associated with this delegate.
                                    m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                                    // When the last sink goes, the connection point is released
                                    // and both fields are nulled, which makes the next add call
                                    // Init again.
                                    if (helperCount == 1)
                                    {
                                        // This is the last sink. Release the connection
                                        // point and set the event provider's member to null.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        // Null out the reference to the helper array.
                                        m_aEventSinkHelpers = null;
                                    }
                                    // Only the first match is removed. A handler added twice needs
                                    // two removals, and stopping here also avoids indexing past
                                    // the shortened list.
                                    break;
                                }
                                i++;
                                // The bound is the count taken before the scan; it is only reached
                                // when nothing matched, so nothing was removed.
                                if (i >= helperCount)
                                    break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same scheme as OnCanResize, with the sink's click slot.
        /// </summary>
        public event QuaviLio.IJWDBApiEvents_OnClickEventHandler OnClick
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // Create a new sink
                    IJWDBApiEvents_SinkHelper EventSinkHelper = new IJWDBApiEvents_SinkHelper();
                    int cookie = 0;
                    // Register the sink with the connection point.
                    m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                    // Initialize sink helper with cookie and delegate
                    EventSinkHelper.m_dwCookie = cookie;
                    // Only the click slot is set, so other events' remove scans skip this sink.
                    EventSinkHelper.m_OnClickDelegate = value;
                    m_aEventSinkHelpers.Add(EventSinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        IJWDBApiEvents_SinkHelper tmpEventSinkHelper;
                        int i = 0;
                        if (0 < helperCount)
                        {
                            for (; ; )
                            {
                                tmpEventSinkHelper = (IJWDBApiEvents_SinkHelper)m_aEventSinkHelpers[i];
                                // Sinks registered for other events have a null click slot and are
                                // passed over.
                                if (null != tmpEventSinkHelper.m_OnClickDelegate && tmpEventSinkHelper.m_OnClickDelegate.Equals(value))
                                {
                                    // Found a matching delegate. Remove it from the array.
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    // Unregister the sink associated with this delegate.
                                    m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                                    // The last sink of any event, not just this one, triggers the
                                    // release.
                                    if (helperCount == 1)
                                    {
                                        // This is the last sink. Release the connection
                                        // point and set the event provider's member to null.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        // Null out the reference to the helper array.
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                i++;
                                if (i >= helperCount)
                                    break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same scheme as OnCanResize, with the constrained-resize slot.
        /// </summary>
        public event QuaviLio.IJWDBApiEvents_OnConstrainedResizeEventHandler OnConstrainedResize
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // Create a new sink
                    IJWDBApiEvents_SinkHelper EventSinkHelper = new IJWDBApiEvents_SinkHelper();
                    int cookie = 0;
                    // Register the sink with the connection point.
                    m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                    // Initialize sink helper with cookie and delegate
                    EventSinkHelper.m_dwCookie = cookie;
                    // Only the constrained-resize slot is set on this sink.
                    EventSinkHelper.m_OnConstrainedResizeDelegate = value;
                    m_aEventSinkHelpers.Add(EventSinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        IJWDBApiEvents_SinkHelper tmpEventSinkHelper;
                        int i = 0;
                        if (0 < helperCount)
                        {
                            for (; ; )
                            {
                                tmpEventSinkHelper = (IJWDBApiEvents_SinkHelper)m_aEventSinkHelpers[i];
                                // Sinks registered for other events have a null slot here and are
                                // skipped.
                                if (null != tmpEventSinkHelper.m_OnConstrainedResizeDelegate && tmpEventSinkHelper.m_OnConstrainedResizeDelegate.Equals(value))
                                {
                                    // Found a matching delegate. Remove it from the array.
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    // Unregister the sink associated with this delegate.
                                    m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                                    if (helperCount == 1)
                                    {
                                        // This is the last sink. Release the connection
                                        // point and set the event provider's member to null.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        // Null out the reference to the helper array.
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                i++;
                                if (i >= helperCount)
                                    break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same scheme as OnCanResize, with the double-click slot.
        /// </summary>
        public event QuaviLio.IJWDBApiEvents_OnDblClickEventHandler OnDblClick
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // Create a new sink
                    IJWDBApiEvents_SinkHelper EventSinkHelper = new IJWDBApiEvents_SinkHelper();
                    int cookie = 0;
                    // Register the sink with the connection point.
                    m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                    // Initialize sink helper with cookie and delegate
                    EventSinkHelper.m_dwCookie = cookie;
                    // Only the double-click slot is set on this sink.
                    EventSinkHelper.m_OnDblClickDelegate = value;
                    m_aEventSinkHelpers.Add(EventSinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        IJWDBApiEvents_SinkHelper tmpEventSinkHelper;
                        int i = 0;
                        if (0 < helperCount)
                        {
                            for (; ; )
                            {
                                tmpEventSinkHelper = (IJWDBApiEvents_SinkHelper)m_aEventSinkHelpers[i];
                                // Sinks registered for other events have a null slot here and are
                                // skipped.
                                if (null != tmpEventSinkHelper.m_OnDblClickDelegate && tmpEventSinkHelper.m_OnDblClickDelegate.Equals(value))
                                {
                                    // Found a matching delegate. Remove it from the array.
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    // Unregister the sink associated with this delegate.
                                    m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                                    if (helperCount == 1)
                                    {
                                        // This is the last sink. Release the connection
                                        // point and set the event provider's member to null.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        // Null out the reference to the helper array.
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                i++;
                                if (i >= helperCount)
                                    break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same scheme as OnCanResize, with the resize slot.
        /// </summary>
        public event QuaviLio.IJWDBApiEvents_OnResizeEventHandler OnResize
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // Create a new sink
                    IJWDBApiEvents_SinkHelper EventSinkHelper = new IJWDBApiEvents_SinkHelper();
                    int cookie = 0;
                    // Register the sink with the connection point.
                    m_ConnectionPoint.Advise(EventSinkHelper, out cookie);
                    // Initialize sink helper with cookie and delegate
                    EventSinkHelper.m_dwCookie = cookie;
                    // Only the resize slot is set on this sink.
                    EventSinkHelper.m_OnResizeDelegate = value;
                    m_aEventSinkHelpers.Add(EventSinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        IJWDBApiEvents_SinkHelper tmpEventSinkHelper;
                        int i = 0;
                        if (0 < helperCount)
                        {
                            for (; ; )
                            {
                                tmpEventSinkHelper = (IJWDBApiEvents_SinkHelper)m_aEventSinkHelpers[i];
                                // Sinks registered for other events have a null slot here and are
                                // skipped.
                                if (null != tmpEventSinkHelper.m_OnResizeDelegate && tmpEventSinkHelper.m_OnResizeDelegate.Equals(value))
                                {
                                    // Found a matching delegate. Remove it from the array.
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    // Unregister the sink associated with this delegate.
                                    m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                                    if (helperCount == 1)
                                    {
                                        // This is the last sink. Release the connection
                                        // point and set the event provider's member to null.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        // Null out the reference to the helper array.
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                i++;
                                if (i >= helperCount)
                                    break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }


        /// <summary>
        /// The cast throws InvalidCastException if the wrapped object is not a connection point
        /// container. No connection point is looked up until the first handler is added.
        /// </summary>
        public IJWDBApiEvents_EventProvider(object typedObjectToWrap)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)typedObjectToWrap;
        }

        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            // Suppressing finalization after the explicit cleanup keeps the finalizer from running
            // the same cleanup a second time.
            GC.SuppressFinalize(this);
        }
    }

}
