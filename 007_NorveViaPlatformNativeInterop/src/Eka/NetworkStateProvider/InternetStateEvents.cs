/*
 * Forwards Internet state changes from IInternetStateEvents.OnInternetStateChanged to subscribers
 * of OnInternetStateChangedEvent. Add and remove update the delegate field with a compare-and-swap
 * loop instead of a lock. The first add calls Subscribe once, unless SetCleanupFunction has
 * already set m_isSubscribed, and Dispose and the finalizer both end in unsubscribeFromEvents.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider
{
    public partial class InternetStateEvents : IInternetStateEvents
    {
        internal unsafe InternetStateEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>() { throw new NotSupportedException(); }
        public delegate void OnInternetStateChangedHandler(NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.NetworkState newState);
        ///    @brief Called when Internet state changed.
        public event OnInternetStateChangedHandler OnInternetStateChangedEvent
        {
            add
            {
                OnInternetStateChangedHandler current, combined;
                // The loop retries until the exchange finds the field still holding the delegate
                // read at the top. Example: threads A and B both read null and build A and B; A's
                // exchange wins, B's fails because the field now holds A, so B rereads, combines
                // to A+B and stores that, and neither handler is lost.
                do
                {
                    current = m_OnInternetStateChangedHandler;
                    // Delegate.Combine with a null current returns value itself, so the first add
                    // simply stores the new handler.
                    combined = (OnInternetStateChangedHandler)Delegate.Combine(current, value);
                }
                while (!ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref m_OnInternetStateChangedHandler, combined, current), current));
                // Subscribe runs after the handler is in place, and only for the add that flips
                // the flag from 0 to 1.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); }
            }
            remove
            {
                OnInternetStateChangedHandler current, updated;
                do
                {
                    current = m_OnInternetStateChangedHandler;
                    // Delegate.Remove drops the last matching occurrence; if value was never added
                    // it returns current unchanged, and the exchange writes back the same
                    // delegate.
                    updated = (OnInternetStateChangedHandler)Delegate.Remove(current, value);
                }
                while (!ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref m_OnInternetStateChangedHandler, updated, current), current));
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnInternetStateChangedEvent(NetworkState newState)
        {
            OnInternetStateChangedHandler l = m_OnInternetStateChangedHandler;
            if (l != null)
            {
                l(newState);
            }
            GC.KeepAlive(this);
        }

        bool IInternetStateEvents.OnInternetStateChanged(NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.NetworkState newState)
        {
            // A handler's exception is passed to ProcessExceptionInEventHandler, and true is
            // returned unless that policy rethrows.
            try { raise_OnInternetStateChangedEvent(newState); }
            catch (Exception oHR) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(oHR); }
            GC.KeepAlive(this);
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        private OnInternetStateChangedHandler m_OnInternetStateChangedHandler;


        private unsafe CleanupFunctor* m_cleanupFunction;

        private int m_isSubscribed /* = 0 */;
        ~InternetStateEvents()
        {
            unsubscribeFromEvents();
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing) { unsubscribeFromEvents(); }
            else { unsubscribeFromEvents(); }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
