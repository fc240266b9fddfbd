/*
 * Managed end of a native WhoCalls promo callback. Native code calls OnWhoCallsPromoChanged with a
 * sid and an enabled flag, and both are raised unchanged to every handler of
 * OnWhoCallsPromoChangedEvent. A handler exception goes to NativeInteropExceptionPolicy instead of
 * back to the caller. The first handler added calls Subscribe once, unless SetCleanupFunction has
 * already set the flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    public partial class WhoCallsPromoChangedEvents : IWhoCallsPromoChangedEvents
    {
        /// <summary>
        /// The MarshalAs attribute marshals enabled as a one-byte boolean.
        /// </summary>
        public delegate void OnWhoCallsPromoChangedHandler(string sid, [MarshalAs(UnmanagedType.U1)] bool enabled);

        /// <summary>
        /// Multicast delegate. It is changed only under lock(this) and read without a lock when
        /// raised.
        /// </summary>
        private OnWhoCallsPromoChangedHandler m_OnWhoCallsPromoChangedHandler;

        private unsafe CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// Holds 0 until subscribed and 1 after. Interlocked.CompareExchange flips it only once,
        /// and no code here resets it.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe WhoCallsPromoChangedEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Setting the flag here means a first add afterwards does not call Subscribe.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Notify UI-component about WhoCalls promo page changed
        /// </summary>
        public event OnWhoCallsPromoChangedHandler OnWhoCallsPromoChangedEvent
        {
            add
            {
                lock (this) { m_OnWhoCallsPromoChangedHandler = (OnWhoCallsPromoChangedHandler)Delegate.Combine(m_OnWhoCallsPromoChangedHandler, value); }
                // Only the add that moves the flag from 0 to 1 calls Subscribe, even with
                // concurrent adds.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                    Subscribe();
                }
            }
            remove
            {
                // Removing the last handler does not clear the subscribed flag.
                lock (this) { m_OnWhoCallsPromoChangedHandler = (OnWhoCallsPromoChangedHandler)Delegate.Remove(m_OnWhoCallsPromoChangedHandler, value); }
                GC.KeepAlive(this);
            }
        }

        // Explicit event raise for compiler internals, should not be called directly from user code
        [SpecialName]
        public void raise_OnWhoCallsPromoChangedEvent(string sid, [MarshalAs(UnmanagedType.U1)] bool enabled)
        {
            // A local copy, so a concurrent remove that nulls the field between the check and the
            // call cannot produce a null invocation.
            var handler = m_OnWhoCallsPromoChangedHandler;
            if (handler != null) {
                handler(sid, enabled);
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IWhoCallsPromoChangedEvents.OnWhoCallsPromoChanged(string sid, [MarshalAs(UnmanagedType.U1)] bool enabled)
        {
            try {
                raise_OnWhoCallsPromoChangedEvent(sid, enabled);
            }
            catch (Exception e) {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);
            // Returns true after the raise or the policy returns. For example, when a handler
            // throws, the policy receives the exception and true is still returned.
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        private void Destroy()
        {
            DisposeInternal();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            DisposeInternal();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
