/*
 * Passes the native product-license-changed callback, with the new and the previous CheckInfo, on
 * to managed subscribers of OnProductLicenseChangedEvent. Adds and removes take this instance's
 * lock. The raise method invokes a snapshot of the handlers, and the interface method wraps it so
 * handler exceptions go to NativeInteropExceptionPolicy. The first add that flips m_isSubscribed
 * calls Subscribe, unless SetCleanupFunction already set the flag.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Threading;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Licensing
{
    public partial class LicenseChangedEvents : ILicenseChangedEvents
  {
    public delegate void OnProductLicenseChangedHandler (CheckInfo licInfo, CheckInfo prevInfo);
    private OnProductLicenseChangedHandler m_OnProductLicenseChangedHandler = null;
    public event OnProductLicenseChangedHandler OnProductLicenseChangedEvent
    {
      add
      {
        lock (this) { m_OnProductLicenseChangedHandler += value; }
        if (Interlocked.CompareExchange(ref m_isSubscribed,1,0)==0)
        {
          Subscribe();
        }
      }
      remove
      {
        lock (this) { m_OnProductLicenseChangedHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    public void raise_OnProductLicenseChangedEvent (CheckInfo licInfo, CheckInfo prevInfo)
    {
      var localHandler = m_OnProductLicenseChangedHandler;
      if (localHandler != null)
      {
        localHandler( licInfo, prevInfo );
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns true even when a handler threw, so the native side cannot tell from the result
    /// whether the managed handlers succeeded.
    /// </summary>
    bool ILicenseChangedEvents.OnProductLicenseChanged (CheckInfo licInfo, CheckInfo prevInfo)
    {
      try
      {
        raise_OnProductLicenseChangedEvent( licInfo, prevInfo );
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

       internal unsafe LicenseChangedEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        /// <summary>
        /// Throws NotSupportedException for every T unless a derived class overrides it.
        /// </summary>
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

        /// <summary>
        /// SuppressFinalize tells the runtime not to finalize this instance once Dispose(true) has
        /// run. KeepAlive holds the instance reachable until both calls finish.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

  }
}
