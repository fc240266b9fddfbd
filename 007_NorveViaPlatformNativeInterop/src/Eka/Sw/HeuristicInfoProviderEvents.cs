/*
 * Passes the native heuristic-info-changed callback on to managed subscribers of
 * OnHeuristicInfoChangedEvent. Adds and removes take this instance's lock. The raise method
 * invokes a snapshot of the delegate, and the interface method catches handler exceptions for
 * NativeInteropExceptionPolicy, then returns true. The add that moves m_isSubscribed from 0 to 1
 * calls the overridable Subscribe hook once.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Threading;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Sw
{
    public partial class HeuristicInfoProviderEvents : IHeuristicInfoProviderEvents
  {
    public delegate void OnHeuristicInfoChangedHandler ();
    private OnHeuristicInfoChangedHandler m_OnHeuristicInfoChangedHandler = null;
    public event OnHeuristicInfoChangedHandler OnHeuristicInfoChangedEvent
    {
      add
      {
        lock (this) { m_OnHeuristicInfoChangedHandler += value; }
        if (Interlocked.CompareExchange(ref m_isSubscribed,1,0)==0)
        {
          Subscribe();
        }
      }
      remove
      {
        lock (this) { m_OnHeuristicInfoChangedHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    public void raise_OnHeuristicInfoChangedEvent ()
    {
      // Reading the field once means a concurrent remove cannot null it between the check and the
      // call.
      var localHandler = m_OnHeuristicInfoChangedHandler;
      if (localHandler != null)
      {
        localHandler(  );
      }
      GC.KeepAlive(this);
    }

    bool IHeuristicInfoProviderEvents.OnHeuristicInfoChanged ()
    {
      try
      {
        raise_OnHeuristicInfoChangedEvent(  );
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

       internal unsafe HeuristicInfoProviderEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Because this forces the flag to 1, a Subscribe override is never reached by adds that
        /// come after this call.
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
