// The events sink for the marketplace content, written in the form of the interop's other events sinks (ZalsalioPromoChangedEvents),
// from its callers: MarketplaceService subscribes OnMarketplaceOffersChangedEvent, the native stub calls OnMarketplaceOffersChanged.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    public partial class MarketplaceContentEvents : IMarketplaceContentEvents
    {
        public delegate void OnMarketplaceOffersChangedHandler();

        private OnMarketplaceOffersChangedHandler m_OnMarketplaceOffersChangedHandler;

        /// <summary>
        /// Stays null until native code hands over a cleanup function through SetCleanupFunction.
        /// </summary>
        private unsafe CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// Set to 0 or 1 only; the compare-exchange in add makes sure Subscribe runs at most once.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe MarketplaceContentEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Also marks the object as subscribed, so adding a handler afterwards does not call
        /// Subscribe.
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
        /// Raised when the marketplace offers change
        /// </summary>
        public event OnMarketplaceOffersChangedHandler OnMarketplaceOffersChangedEvent
        {
            add
            {
                lock (this) { m_OnMarketplaceOffersChangedHandler = (OnMarketplaceOffersChangedHandler)Delegate.Combine(m_OnMarketplaceOffersChangedHandler, value); }
                // Only the first add subscribes; later adds only extend the delegate list, and
                // removing the last handler keeps the subscription.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_OnMarketplaceOffersChangedHandler = (OnMarketplaceOffersChangedHandler)Delegate.Remove(m_OnMarketplaceOffersChangedHandler, value); }
                GC.KeepAlive(this);
            }
        }

        // Explicit event raise for compiler internals, should not be called directly from user code
        [SpecialName]
        public void raise_OnMarketplaceOffersChangedEvent()
        {
            // The local copy stops a concurrent remove from nulling the field between the check
            // and the call.
            var handler = m_OnMarketplaceOffersChangedHandler;
            if (handler != null) {
                handler();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Native entry point. Exceptions are passed to the interop policy so they never unwind
        /// into native frames, and true is always returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IMarketplaceContentEvents.OnMarketplaceOffersChanged()
        {
            try {
                raise_OnMarketplaceOffersChangedEvent();
            }
            catch (Exception e) {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// A no-op hook here; derived subscription types do the native hookup themselves.
        /// </summary>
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

        /// <summary>
        /// Finalization is suppressed because DisposeInternal has already released native
        /// resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
