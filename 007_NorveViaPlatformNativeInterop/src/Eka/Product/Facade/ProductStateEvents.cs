/*
 * Passes two native callbacks on to separate managed events: product state with icon changes, and
 * bases date changes. Each event's delegate is changed under this instance's lock and raised from
 * a local snapshot. Each native callback wraps its raise call, sends handler exceptions to
 * NativeInteropExceptionPolicy, and returns true. Both events share m_isSubscribed, so Subscribe
 * runs once, on the first add to either event, unless SetCleanupFunction already set the flag.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Threading;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    public partial class ProductStateEvents : IProductStateEvents
  {
    public delegate void OnStateChangedHandler (State state, Icon icon);
    private OnStateChangedHandler m_OnStateChangedHandler = null;
    public event OnStateChangedHandler OnStateChangedEvent
    {
      add
      {
        lock (this) { m_OnStateChangedHandler += value; }
        if (Interlocked.CompareExchange(ref m_isSubscribed,1,0)==0)
        {
          Subscribe();
        }
      }
      remove
      {
        lock (this) { m_OnStateChangedHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    public void raise_OnStateChangedEvent (State state, Icon icon)
    {
      var localHandler = m_OnStateChangedHandler;
      if (localHandler != null)
      {
        // Handlers run in the order they were added. An exception from one stops the rest and is
        // caught in OnStateChanged, which still returns true.
        localHandler( state, icon );
      }
      GC.KeepAlive(this);
    }

    bool IProductStateEvents.OnStateChanged (State state, Icon icon)
    {
      try
      {
        raise_OnStateChangedEvent( state, icon );
      }
      catch (Exception exception)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
      }
      GC.KeepAlive(this);
      return true;
    }

    public delegate void OnBasesDateChangedHandler (DateTime basesDate);
    private OnBasesDateChangedHandler m_OnBasesDateChangedHandler = null;
    public event OnBasesDateChangedHandler OnBasesDateChangedEvent
    {
      add
      {
        lock (this) { m_OnBasesDateChangedHandler += value; }
        // m_isSubscribed is shared with OnStateChangedEvent, so once that event has subscribed,
        // adding here does not call Subscribe again.
        if (Interlocked.CompareExchange(ref m_isSubscribed,1,0)==0)
        {
          Subscribe();
        }
      }
      remove
      {
        lock (this) { m_OnBasesDateChangedHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    public void raise_OnBasesDateChangedEvent (DateTime basesDate)
    {
      // A handler removed after this read still receives this basesDate, because the snapshot was
      // taken before the removal.
      var localHandler = m_OnBasesDateChangedHandler;
      if (localHandler != null)
      {
        localHandler( basesDate );
      }
      GC.KeepAlive(this);
    }

    bool IProductStateEvents.OnBasesDateChanged (DateTime basesDate)
    {
      try
      {
        raise_OnBasesDateChangedEvent( basesDate );
      }
      catch (Exception exception)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
      }
      GC.KeepAlive(this);
      return true;
    }

        private unsafe CleanupFunctor* m_cleanupFunction;
        private int m_isSubscribed;

       internal unsafe ProductStateEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Sets the flag without calling Subscribe, so adds made afterwards treat the instance as
        /// already subscribed.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        protected virtual void Subscribe()
        {

        }

        protected virtual void Dispose(bool disposing)
        {
            Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

  }
}
