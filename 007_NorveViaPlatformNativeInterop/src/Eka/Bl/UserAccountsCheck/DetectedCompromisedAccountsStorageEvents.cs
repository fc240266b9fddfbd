/*
 * Passes the native storage-changed callback, with a list of compromised-account data and an
 * added-breaches count, on to managed subscribers of OnStorageChangedEvent. Adds and removes take
 * this instance's lock. The raise method invokes a snapshot of the delegate, and the interface
 * method catches handler exceptions for NativeInteropExceptionPolicy and returns true. The first
 * add that flips m_isSubscribed from 0 to 1 calls Subscribe.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Threading;
using System.Collections.Generic;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    public partial class DetectedCompromisedAccountsStorageEvents : IDetectedCompromisedAccountsStorageEvents
  {
    public delegate void OnStorageChangedHandler (IList<DetectedCompromisedAccountData> newData, long addedBreachesCount);
    private OnStorageChangedHandler m_OnStorageChangedHandler = null;
    public event OnStorageChangedHandler OnStorageChangedEvent
    {
      add
      {
        lock (this) { m_OnStorageChangedHandler += value; }
        if (Interlocked.CompareExchange(ref m_isSubscribed,1,0)==0)
        {
          Subscribe();
        }
      }
      remove
      {
        lock (this) { m_OnStorageChangedHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// The same newData reference is passed to every handler in turn, so changes one handler makes
    /// to the list are seen by the handlers after it.
    /// </summary>
    public void raise_OnStorageChangedEvent (IList<DetectedCompromisedAccountData> newData, long addedBreachesCount)
    {
      var localHandler = m_OnStorageChangedHandler;
      if (localHandler != null)
      {
        localHandler( newData, addedBreachesCount );
      }
      GC.KeepAlive(this);
    }

    bool IDetectedCompromisedAccountsStorageEvents.OnStorageChanged (IList<DetectedCompromisedAccountData> newData, long addedBreachesCount)
    {
      try
      {
        raise_OnStorageChangedEvent( newData, addedBreachesCount );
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
        /// SetCleanupFunction sets this to 1. If that happens before any add, every later add skips
        /// Subscribe.
        /// </summary>
        private int m_isSubscribed;

       internal unsafe DetectedCompromisedAccountsStorageEvents()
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
        /// Ignores disposing, so the same Cleanup path runs however Dispose(bool) is reached.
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
