/*
 * Relays a native content-changed notification to OnContentChangedEvent, a parameterless .NET
 * event. IABTestEvents.OnContentChanged raises the event, passes any handler exception to
 * NativeInteropExceptionPolicy, and returns true. Adding a handler calls Subscribe() only while
 * m_isSubscribed is still 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AbTest
{
    public partial class ABTestEvents : IABTestEvents
    {
        public delegate void OnContentChangedHandler();

        private OnContentChangedHandler m_OnContentChangedHandler;

        private unsafe CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// 0 until a subscription is recorded, then 1. SetCleanupFunction and the first add's
        /// CompareExchange are the only writers.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe ABTestEvents()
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
            throw new NotSupportedException();
        }

        public event OnContentChangedHandler OnContentChangedEvent
        {
            add
            {
                // Combining under the lock keeps concurrent adds from overwriting each other's
                // chain.
                lock (this) { m_OnContentChangedHandler = (OnContentChangedHandler)Delegate.Combine(m_OnContentChangedHandler, value); }
                // Subscribe() runs only for the add that turns 0 into 1, and it runs after the
                // lock is released.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                // An empty chain after removal does not unsubscribe or reset the flag.
                lock (this) { m_OnContentChangedHandler = (OnContentChangedHandler)Delegate.Remove(m_OnContentChangedHandler, value); }
                GC.KeepAlive(this);
            }
        }

        public void raise_OnContentChangedEvent()
        {
            // The unlocked single read gives a stable chain, so the null check and the invoke see
            // the same value.
            OnContentChangedHandler oCCH = m_OnContentChangedHandler;
            if (oCCH != null)
            {
                oCCH();
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IABTestEvents.OnContentChanged()
        {
            try
            {
                raise_OnContentChangedEvent();
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            GC.KeepAlive(this);
            // The true result is reached whether the handlers succeed or their exception goes to
            // the policy.
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// The disposing argument selects between identical branches, so ReleaseSubscription runs
        /// either way.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseSubscription();
            }
            else
            {
                ReleaseSubscription();
            }
        }


        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
