using System.Runtime.InteropServices;
using System.Collections;
using System;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
namespace JWCOMAPILib
{
/// <summary>
/// JWCOMAPILib._DJwComApiEvents_EventProvider
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal sealed partial class _DJwComApiEvents_EventProvider : _DJwComApiEvents_Event, System.IDisposable
{

  #region Constructor 
  public _DJwComApiEvents_EventProvider(object pUnknownInterface)
  {
    // The cast queries the COM object for IConnectionPointContainer and throws
    // InvalidCastException if it does not implement it.
    m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pUnknownInterface;
  }
  #endregion

  #region Instance Fields 
  private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
  /// <summary>
  /// One sink helper per added handler. It is null exactly when m_ConnectionPoint is null, because
  /// Init sets both and the last removal clears both.
  /// </summary>
  private System.Collections.ArrayList m_aEventSinkHelpers;
  private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
  #endregion

  #region Instance Methods 
  private void Init()
  {
    System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
    // The interface id of the outgoing event interface whose connection point is requested.
    System.Guid tmpGuid = typeof(_DJwComApiEvents).GUID;
    m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out cp);
    m_ConnectionPoint = cp;
    m_aEventSinkHelpers = new System.Collections.ArrayList();
  }

  public void add_PLCTagChange(_DJwComApiEvents_PLCTagChangeEventHandler ev)
  {
  /* 
    lock statement - prevents a second thread from executing a locked section of code while the first is still executing. 
  */
    lock(this)
    {
      if (null == m_ConnectionPoint)
      {
        Init();
      }

      _DJwComApiEvents_SinkHelper helper = new _DJwComApiEvents_SinkHelper();
      int cookie = 0;
      // Every handler gets its own Advise connection. The cookie is kept because Unadvise needs it
      // to end just that connection.
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      helper.m_PLCTagChangeDelegate = ev;
      m_aEventSinkHelpers.Add(helper);
    }
  }
  
  public void remove_PLCTagChange(_DJwComApiEvents_PLCTagChangeEventHandler ev)
  {
  /* 
    lock statement - prevents a second thread from executing a locked section of code while the first is still executing. 
  */
    lock(this)
    {
      // Null when no handler is registered, so removing then does nothing.
      if (null != m_aEventSinkHelpers)
      {
        int helperCnt = m_aEventSinkHelpers.Count;
        for (int i = 0; i < helperCnt; ++i)
        {
          _DJwComApiEvents_SinkHelper helper = (_DJwComApiEvents_SinkHelper) m_aEventSinkHelpers[i];
          // Only the first matching helper is removed, so a handler added twice must be removed
          // twice. A handler that was never added changes nothing.
          if ((null != helper.m_PLCTagChangeDelegate) && (helper.m_PLCTagChangeDelegate.Equals(ev) == true))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            // helperCnt is the count before this removal, so 1 means the list is now empty. The
            // connection point is released and both fields go back to null, so the next add calls
            // Init again.
            if (helperCnt <= 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            // Leaving the loop right after a match is required: RemoveAt shifts later entries down
            // while helperCnt keeps the old count, so going on would skip an entry or index past
            // the end.
            break;
          }
        }
      }
    }
  }
  public void add_Timer(_DJwComApiEvents_TimerEventHandler ev)
  {
  /* 
    lock statement - prevents a second thread from executing a locked section of code while the first is still executing. 
  */
    lock(this)
    {
      if (null == m_ConnectionPoint)
      {
        Init();
      }

      _DJwComApiEvents_SinkHelper helper = new _DJwComApiEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      helper.m_TimerDelegate = ev;
      m_aEventSinkHelpers.Add(helper);
    }
  }
  
  public void remove_Timer(_DJwComApiEvents_TimerEventHandler ev)
  {
  /* 
    lock statement - prevents a second thread from executing a locked section of code while the first is still executing. 
  */
    lock(this)
    {
      if (null != m_aEventSinkHelpers)
      {
        int helperCnt = m_aEventSinkHelpers.Count;
        for (int i = 0; i < helperCnt; ++i)
        {
          _DJwComApiEvents_SinkHelper helper = (_DJwComApiEvents_SinkHelper) m_aEventSinkHelpers[i];
          // Same single-removal rules as remove_PLCTagChange, matched on the timer delegate.
          if ((null != helper.m_TimerDelegate) && (helper.m_TimerDelegate.Equals(ev) == true))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            if (helperCnt <= 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }
  }
  public void add_Alarm(_DJwComApiEvents_AlarmEventHandler ev)
  {
  /* 
    lock statement - prevents a second thread from executing a locked section of code while the first is still executing. 
  */
    lock(this)
    {
      if (null == m_ConnectionPoint)
      {
        Init();
      }

      _DJwComApiEvents_SinkHelper helper = new _DJwComApiEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      helper.m_AlarmDelegate = ev;
      m_aEventSinkHelpers.Add(helper);
    }
  }
  
  public void remove_Alarm(_DJwComApiEvents_AlarmEventHandler ev)
  {
  /* 
    lock statement - prevents a second thread from executing a locked section of code while the first is still executing. 
  */
    lock(this)
    {
      if (null != m_aEventSinkHelpers)
      {
        int helperCnt = m_aEventSinkHelpers.Count;
        for (int i = 0; i < helperCnt; ++i)
        {
          _DJwComApiEvents_SinkHelper helper = (_DJwComApiEvents_SinkHelper) m_aEventSinkHelpers[i];
          // Same single-removal rules as remove_PLCTagChange, matched on the alarm delegate.
          if ((null != helper.m_AlarmDelegate) && (helper.m_AlarmDelegate.Equals(ev) == true))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            if (helperCnt <= 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }
  }
  #endregion
  #region IDisposable Members
  public void Dispose()
  {
    typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
    System.GC.SuppressFinalize(this);
  }
  #endregion
}
}
