/*
 * Forwards network connection state changes from INetworkStateEvents.OnNetworkStateChanged to
 * subscribers of OnNetworkStateChangedEvent, whose handlers are added and removed under a lock on
 * the instance. The first add calls Subscribe once, unless SetCleanupFunction has already set
 * m_isSubscribed to 1, and both Dispose and the finalizer call unsubscribeFromEvents.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider
{
    public partial class NetworkStateEvents : INetworkStateEvents
    {
        internal unsafe NetworkStateEvents()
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
        public delegate void OnNetworkStateChangedHandler(NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.NetworkState newState);
        ///    @brief Called when network connection state changed.
        public event OnNetworkStateChangedHandler OnNetworkStateChangedEvent
        {
            add
            {
                lock (this) { m_OnNetworkStateChangedHandler += value; }
                // Subscribe runs outside the lock and after the handler is stored; remove leaves
                // the flag at 1, so adding again after every handler has been removed does not
                // call Subscribe a second time.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); }
            }
            remove
            {
                lock (this) { m_OnNetworkStateChangedHandler -= value; }
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnNetworkStateChangedEvent(NetworkState newState)
        {
            // The local copy is a consistent snapshot because delegates are immutable; handlers
            // added or removed during a raise take effect only on the next one.
            OnNetworkStateChangedHandler l = m_OnNetworkStateChangedHandler;
            if (l != null)
            {
                l(newState);
            }
            GC.KeepAlive(this);
        }

        bool INetworkStateEvents.OnNetworkStateChanged(NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.NetworkState newState)
        {
            try { raise_OnNetworkStateChangedEvent(newState); }
            catch (Exception oHR) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(oHR); }
            // KeepAlive keeps the object reachable until after the handlers run, so its finalizer
            // cannot start unsubscribeFromEvents during the callback.
            GC.KeepAlive(this);
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        private OnNetworkStateChangedHandler m_OnNetworkStateChangedHandler;


        private unsafe CleanupFunctor* m_cleanupFunction;

        private int m_isSubscribed /* = 0 */;
        ~NetworkStateEvents()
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
