/*
 * Managed end of a native promo callback. Native code calls OnZalsalioPromoChanged with a sid and
 * a ZalsalioPromoStatus, and both are passed unchanged to every handler of
 * OnZalsalioPromoChangedEvent. A handler exception goes to NativeInteropExceptionPolicy and does
 * not propagate. Adding the first handler calls Subscribe once, unless SetCleanupFunction has
 * already set the flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    public partial class ZalsalioPromoChangedEvents : IZalsalioPromoChangedEvents
    {
        public delegate void OnZalsalioPromoChangedHandler(string sid, ZalsalioPromoStatus status);

        /// <summary>
        /// Multicast delegate. It is updated under lock(this) and read without a lock by the raise
        /// method.
        /// </summary>
        private OnZalsalioPromoChangedHandler m_OnZalsalioPromoChangedHandler;

        private unsafe CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// Holds 0 until subscribed and 1 after. It is an int for Interlocked.CompareExchange, and
        /// nothing here sets it back.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe ZalsalioPromoChangedEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Marks the instance subscribed, so a later first add skips Subscribe.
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
        /// Notify UI-component about ZALSALIO promo page changed
        /// </summary>
        public event OnZalsalioPromoChangedHandler OnZalsalioPromoChangedEvent
        {
            add
            {
                lock (this) { m_OnZalsalioPromoChangedHandler = (OnZalsalioPromoChangedHandler)Delegate.Combine(m_OnZalsalioPromoChangedHandler, value); }
                // Only the caller that changes the flag from 0 to 1 calls Subscribe.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                    Subscribe();
                }
            }
            remove
            {
                // The subscribed flag stays at 1 when this removes the last handler.
                lock (this) { m_OnZalsalioPromoChangedHandler = (OnZalsalioPromoChangedHandler)Delegate.Remove(m_OnZalsalioPromoChangedHandler, value); }
                GC.KeepAlive(this);
            }
        }

        // Explicit event raise for compiler internals, should not be called directly from user code
        [SpecialName]
        public void raise_OnZalsalioPromoChangedEvent(string sid, ZalsalioPromoStatus status)
        {
            // Snapshot in a local so a racing remove cannot null the delegate between the check
            // and the call.
            var handler = m_OnZalsalioPromoChangedHandler;
            if (handler != null) {
                handler(sid, status);
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IZalsalioPromoChangedEvents.OnZalsalioPromoChanged(string sid, ZalsalioPromoStatus status)
        {
            try {
                raise_OnZalsalioPromoChangedEvent(sid, status);
            }
            catch (Exception e) {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);
            // Returns true, marshalled as one byte, once the raise or the policy returns.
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
