/*
 * Managed event source for IViisConnectionStatusEvents. OnViisConnectionStatusChanged forwards a
 * service address and ViisConnectionStatus to raise_OnViisConnectionStatusChangedEvent, which
 * invokes the handlers. Add and remove update the delegate under the private m_handlerLock, and
 * the first add calls Subscribe once via m_isSubscribed. Handler exceptions go to
 * NativeInteropExceptionPolicy, so the callback returns true.
 */
#pragma warning disable 1591

using System;
using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    public partial class ViisConnectionStatusEvents
        : IViisConnectionStatusEvents
    {
        private unsafe CleanupFunctor* m_cleanupFunction;

        private OnViisConnectionStatusChangedHandler m_OnViisConnectionStatusChangedHandler;

        /// <summary>
        /// Private lock object for the handler field. Code outside this class that locks on the
        /// instance cannot contend with add and remove.
        /// </summary>
        private readonly object m_handlerLock = new object();

        /// <summary>
        /// 0 until the first add or SetCleanupFunction, then 1. It is never set back, so add
        /// reaches Subscribe at most once.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe ViisConnectionStatusEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Setting the flag here means later adds skip Subscribe.
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event OnViisConnectionStatusChangedHandler OnViisConnectionStatusChangedEvent
        {
            add
            {
                lock (m_handlerLock)
                {
                    m_OnViisConnectionStatusChangedHandler = (OnViisConnectionStatusChangedHandler) Delegate.Combine(m_OnViisConnectionStatusChangedHandler, value);
                }
                // Runs outside the lock, after the handler is stored. CompareExchange lets only
                // the caller that finds 0 run Subscribe, even if two adds race.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
            lock (m_handlerLock)
            {
            m_OnViisConnectionStatusChangedHandler = (OnViisConnectionStatusChangedHandler) Delegate.Remove(m_OnViisConnectionStatusChangedHandler, value);
            }
                GC.KeepAlive(this);
            }
        }

        public delegate void OnViisConnectionStatusChangedHandler (System.String serviceAddress, ViisConnectionStatus status);

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnViisConnectionStatusChangedEvent(System.String serviceAddress, ViisConnectionStatus status) 
        {
            // A snapshot of the delegate, so a concurrent remove cannot null it between the check
            // and the call.
            OnViisConnectionStatusChangedHandler onViisConnectionStatusChangedHandler = m_OnViisConnectionStatusChangedHandler;
            if (onViisConnectionStatusChangedHandler != null)
                onViisConnectionStatusChangedHandler(serviceAddress, status);
            GC.KeepAlive(this);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IViisConnectionStatusEvents.OnViisConnectionStatusChanged(System.String serviceAddress, ViisConnectionStatus status)
        {
            try
            {
                raise_OnViisConnectionStatusChangedEvent(serviceAddress, status);
            }
            catch (System.Exception e)
            {
                // Any handler exception lands here, and the remaining handlers are skipped. The
                // callback still returns true unless the policy call throws.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        private unsafe void cleanup()
        {
            cleanupFunctor();
        }

        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool dispose)
        {
            if (dispose)
            {
                cleanupFunctor();
            }
            else
            {
                cleanupFunctor();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
