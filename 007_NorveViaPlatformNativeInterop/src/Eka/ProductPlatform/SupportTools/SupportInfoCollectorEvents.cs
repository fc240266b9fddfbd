/*
 * Forwards native calls to ISupportInfoCollectorEvents.OnStateChanged to OnStateChangedEvent with
 * the new TroubleshooterState. Subscriptions are combined under a lock on the instance.
 * m_isSubscribed guards the Subscribe hook, so it runs for the first add only when no cleanup
 * function was set. Handler exceptions go to NativeInteropExceptionPolicy, and Dispose calls
 * ReleaseNative and suppresses finalization.
 */
using System;
using System.Threading;
using Exception = System.Exception;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.Platform.NativeInterop.Eka;

using NativeLayouts.ProductPlatform.SupportTools;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools {
  public partial class SupportInfoCollectorEvents : ISupportInfoCollectorEvents
  {
    internal unsafe SupportInfoCollectorEvents()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    internal unsafe void SetCleanupFunction(CleanupFunctor *cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      // Marks the instance as subscribed, so the add accessor then skips Subscribe.
      m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
      throw new NotSupportedException();
    }
    
    public delegate void OnStateChangedHandler(TroubleshooterState newState);

    public event OnStateChangedHandler OnStateChangedEvent
    {
      add
      {
        lock (this) { m_OnStateChangedHandler = (OnStateChangedHandler)Delegate.Combine(m_OnStateChangedHandler, value); }
        // The compare-and-swap lets only the add that finds 0 call Subscribe, even when adds race
        // on several threads.
        if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }

      remove
      {
        lock (this) { m_OnStateChangedHandler = (OnStateChangedHandler)Delegate.Remove((Delegate)m_OnStateChangedHandler, value); }
        GC.KeepAlive(this);
      }
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public void raise_OnStateChangedEvent(TroubleshooterState newState)
    {
      // A copy is taken so that a handler removed on another thread cannot turn the delegate null
      // between the check and the call.
      var l = m_OnStateChangedHandler;
      if (l != null) 
      {
        l(newState);
      }
      GC.KeepAlive(this);
    }

    bool ISupportInfoCollectorEvents.OnStateChanged(TroubleshooterState newState)
    {
      try
      {
        raise_OnStateChangedEvent(newState);
      }
      catch (Exception X)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(X);
      }
      // KeepAlive holds the instance reachable until the callback has finished raising the event.
      GC.KeepAlive(this);
      return true;
    }

    protected virtual void Subscribe()
    {
    }

    private OnStateChangedHandler m_OnStateChangedHandler;
    private unsafe CleanupFunctor *m_cleanupFunction;
    private Int32 m_isSubscribed;
    protected virtual void Dispose(bool bDisposing)
    {
     
      if(bDisposing) 
      {
        ReleaseNative();
      }
      else
      {
        ReleaseNative();
      }
    }
    

    public void Dispose()
    {
   
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    
    private void Destroy()
    {
       ReleaseNative();       
    }
    

  }
}
