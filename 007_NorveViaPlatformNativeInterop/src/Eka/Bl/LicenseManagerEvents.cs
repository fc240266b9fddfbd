/*
 * Passes two native license callbacks, active-state changes and reserved-state changes, on to
 * separate managed events. Each event keeps its own delegate, changed under this instance's lock.
 * Each native callback forwards through its raise method inside a try block, so handler exceptions
 * reach NativeInteropExceptionPolicy instead of the native caller, and the callback then reports
 * true. Both events share m_isSubscribed, so Subscribe runs for whichever event gets the first
 * handler and is not called again for the other.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Threading;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class LicenseManagerEvents : ILicenseManagerEvents
  {
    public delegate void OnActiveLicenseStateChangedHandler (LicenseState state, LicenseCheckData data);
    private OnActiveLicenseStateChangedHandler m_OnActiveLicenseStateChangedHandler = null;
    public event OnActiveLicenseStateChangedHandler OnActiveLicenseStateChangedEvent
    {
      add
      {
        lock (this) { m_OnActiveLicenseStateChangedHandler += value; }
        if (Interlocked.CompareExchange(ref m_isSubscribed,1,0)==0)
        {
          Subscribe();
        }
      }
      remove
      {
        lock (this) { m_OnActiveLicenseStateChangedHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    public void raise_OnActiveLicenseStateChangedEvent (LicenseState state, LicenseCheckData data)
    {
      var localHandler = m_OnActiveLicenseStateChangedHandler;
      if (localHandler != null)
      {
        // A multicast delegate calls its handlers in the order they were added. If one throws, the
        // rest are skipped and the exception lands in the catch of OnActiveLicenseStateChanged.
        localHandler( state, data );
      }
      GC.KeepAlive(this);
    }

    bool ILicenseManagerEvents.OnActiveLicenseStateChanged (LicenseState state, LicenseCheckData data)
    {
      try
      {
        raise_OnActiveLicenseStateChangedEvent( state, data );
      }
      catch (Exception exception)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
      }
      GC.KeepAlive(this);
      return true;
    }

    public delegate void OnReservedLicenseStateChangedHandler (LicenseState state, string code);
    private OnReservedLicenseStateChangedHandler m_OnReservedLicenseStateChangedHandler = null;
    public event OnReservedLicenseStateChangedHandler OnReservedLicenseStateChangedEvent
    {
      add
      {
        // This is the same flag the active-state add uses. If that event has already subscribed,
        // this add skips Subscribe.
        lock (this) { m_OnReservedLicenseStateChangedHandler += value; }
        if (Interlocked.CompareExchange(ref m_isSubscribed,1,0)==0)
        {
          Subscribe();
        }
      }
      remove
      {
        lock (this) { m_OnReservedLicenseStateChangedHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    public void raise_OnReservedLicenseStateChangedEvent (LicenseState state, string code)
    {
      var localHandler = m_OnReservedLicenseStateChangedHandler;
      if (localHandler != null)
      {
        localHandler( state, code );
      }
      GC.KeepAlive(this);
    }

    bool ILicenseManagerEvents.OnReservedLicenseStateChanged (LicenseState state, string code)
    {
      try
      {
        raise_OnReservedLicenseStateChangedEvent( state, code );
      }
      catch (Exception exception)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
      }
      GC.KeepAlive(this);
      return true;
    }

        private unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Holds 0 until the first handler is added or SetCleanupFunction runs, and 1 afterwards.
        /// It is compared and set atomically, so two concurrent first adds still call Subscribe
        /// only once.
        /// </summary>
        private int m_isSubscribed;

       internal unsafe LicenseManagerEvents()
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

        /// <summary>
        /// The disposing argument is not consulted, so every caller of this method reaches Cleanup.
        /// </summary>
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
