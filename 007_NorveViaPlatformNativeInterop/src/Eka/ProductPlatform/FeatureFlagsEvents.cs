/*
 * Forwards native feature flag change notifications to OnFeatureFlagsChangedEvent, a parameterless
 * .NET event. IFeatureFlagsEvents.OnFeatureFlagsChanged raises the chain, gives a handler
 * exception to NativeInteropExceptionPolicy, and returns true. m_isSubscribed gates the
 * Subscribe() call made when handlers are added.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class FeatureFlagsEvents : IFeatureFlagsEvents
    {
        public delegate void OnFeatureFlagsChangedHandler();

        private OnFeatureFlagsChangedHandler m_OnFeatureFlagsChangedHandler;

        private unsafe CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// Holds 0 before any subscription and 1 after. Only SetCleanupFunction and the winning
        /// CompareExchange set it.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe FeatureFlagsEvents()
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

        public event OnFeatureFlagsChangedHandler OnFeatureFlagsChangedEvent
        {
            add
            {
                // The lock keeps concurrent Combine and Remove calls from dropping each other's
                // handlers.
                lock (this) { m_OnFeatureFlagsChangedHandler = (OnFeatureFlagsChangedHandler)Delegate.Combine(m_OnFeatureFlagsChangedHandler, value); }
                // Only the add that flips the flag from 0 to 1 calls Subscribe(). If
                // SetCleanupFunction ran first, no add does.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                // Removal only edits the chain; the flag and cleanup functor stay as they were.
                lock (this) { m_OnFeatureFlagsChangedHandler = (OnFeatureFlagsChangedHandler)Delegate.Remove(m_OnFeatureFlagsChangedHandler, value); }
                GC.KeepAlive(this);
            }
        }

        public void raise_OnFeatureFlagsChangedEvent()
        {
            // A single unlocked read fixes which handlers this raise calls.
            OnFeatureFlagsChangedHandler oFFCH = m_OnFeatureFlagsChangedHandler;
            if (oFFCH != null)
            {
                oFFCH();
            }
            // GC.KeepAlive keeps this instance reachable until the handlers have returned, even if
            // the caller drops its last reference during the call.
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IFeatureFlagsEvents.OnFeatureFlagsChanged()
        {
            try
            {
                raise_OnFeatureFlagsChangedEvent();
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            GC.KeepAlive(this);
            // True is returned after normal completion and after the policy has seen a handler
            // exception.
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Either value of disposing leads to the same ReleaseSubscription call.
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
