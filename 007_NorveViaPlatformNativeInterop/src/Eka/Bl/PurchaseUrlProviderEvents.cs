/*
 * Relays two native notifications, purchase link changed and main offer state changed, to two .NET
 * events. Each interface callback raises its own handler chain, sends a handler exception to
 * NativeInteropExceptionPolicy, and returns true. Both events share one m_isSubscribed flag and
 * one cleanup functor. Subscribe() is therefore triggered by whichever event first gets a handler
 * while the flag is 0, not once per event. Dispose releases through ReleaseSubscription.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class PurchaseUrlProviderEvents : IPurchaseUrlProviderEvents
    {
        public delegate void OnPurchaseLinkChangedHandler();

        public delegate void OnMainOfferStateChangedHandler(IPurchaseAction action);

        private OnPurchaseLinkChangedHandler m_OnPurchaseLinkChangedHandler;

        private OnMainOfferStateChangedHandler m_OnMainOfferStateChangedHandler;

        private unsafe CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// One flag serves both events. For example, adding a link handler moves it from 0 to 1 and
        /// calls Subscribe(); a later offer handler then sees 1 and does not call Subscribe()
        /// again.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe PurchaseUrlProviderEvents()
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

        public event OnPurchaseLinkChangedHandler OnPurchaseLinkChangedEvent
        {
            add
            {
                // Each event keeps its own delegate field but locks on the same object, so adds to
                // either event are serialised together.
                lock (this) { m_OnPurchaseLinkChangedHandler = (OnPurchaseLinkChangedHandler)Delegate.Combine(m_OnPurchaseLinkChangedHandler, value); }
                // This CompareExchange competes with the one in OnMainOfferStateChangedEvent. Only
                // the first winner across both events calls Subscribe().
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                // Removing from one event leaves the other event's chain and the shared flag
                // untouched.
                lock (this) { m_OnPurchaseLinkChangedHandler = (OnPurchaseLinkChangedHandler)Delegate.Remove(m_OnPurchaseLinkChangedHandler, value); }
                GC.KeepAlive(this);
            }
        }

        public void raise_OnPurchaseLinkChangedEvent()
        {
            // The snapshot keeps the null check and the call on the same chain without taking the
            // lock.
            OnPurchaseLinkChangedHandler oPLCH = m_OnPurchaseLinkChangedHandler;
            if (oPLCH != null)
            {
                oPLCH();
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IPurchaseUrlProviderEvents.OnPurchaseLinkChanged()
        {
            try
            {
                raise_OnPurchaseLinkChangedEvent();
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            GC.KeepAlive(this);
            // True follows both the normal path and the policy path for a handler exception.
            return true;
        }

        public event OnMainOfferStateChangedHandler OnMainOfferStateChangedEvent
        {
            add
            {
                lock (this) { m_OnMainOfferStateChangedHandler = (OnMainOfferStateChangedHandler)Delegate.Combine(m_OnMainOfferStateChangedHandler, value); }
                // Because the flag is shared, an offer handler added after any link handler skips
                // Subscribe(). It is called here only when this event is the first to gain a
                // handler.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_OnMainOfferStateChangedHandler = (OnMainOfferStateChangedHandler)Delegate.Remove(m_OnMainOfferStateChangedHandler, value); }
                GC.KeepAlive(this);
            }
        }

        public void raise_OnMainOfferStateChangedEvent(IPurchaseAction action)
        {
            // The action argument is passed to the handlers as received, including null.
            OnMainOfferStateChangedHandler oMOSCH = m_OnMainOfferStateChangedHandler;
            if (oMOSCH != null)
            {
                oMOSCH(action);
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IPurchaseUrlProviderEvents.OnMainOfferStateChanged(IPurchaseAction action)
        {
            try
            {
                raise_OnMainOfferStateChangedEvent(action);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            GC.KeepAlive(this);
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// Both branches release the shared subscription, which covers both events at once.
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
