/*
 * Passes the native transform-needed callback on to managed subscribers of OnTransformNeededEvent.
 * Adds and removes serialize on this instance's lock. Raising invokes a snapshot of the delegate,
 * handler exceptions go to NativeInteropExceptionPolicy, and the callback returns true. The add
 * that moves m_isSubscribed from 0 to 1 calls the Subscribe hook. SetCleanupFunction presets the
 * flag, so adds after it skip Subscribe.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Threading;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing
{
    public partial class KfaLicenseTransformEvents : IKfaLicenseTransformEvents
  {
    public delegate void OnTransformNeededHandler ();
    private OnTransformNeededHandler m_OnTransformNeededHandler = null;
    public event OnTransformNeededHandler OnTransformNeededEvent
    {
      add
      {
        lock (this) { m_OnTransformNeededHandler += value; }
        // This check runs even when value is null, so adding a null handler can still be the add
        // that triggers Subscribe.
        if (Interlocked.CompareExchange(ref m_isSubscribed,1,0)==0)
        {
          Subscribe();
        }
      }
      remove
      {
        lock (this) { m_OnTransformNeededHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    public void raise_OnTransformNeededEvent ()
    {
      // Copying the field first means a remove that empties it between the null check and the call
      // cannot lead to invoking null.
      var localHandler = m_OnTransformNeededHandler;
      if (localHandler != null)
      {
        localHandler(  );
      }
      GC.KeepAlive(this);
    }

    bool IKfaLicenseTransformEvents.OnTransformNeeded ()
    {
      try
      {
        raise_OnTransformNeededEvent(  );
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

       internal unsafe KfaLicenseTransformEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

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
