/*
 * Delivers a group list and an aggregated protection status from
 * INotificationsProviderEvents.OnChanged to managed subscribers of OnChangedEvent. The first
 * handler added calls Subscribe once, unless SetCleanupFunction has already set m_isSubscribed,
 * and both Dispose and the finalizer end in unsubscribeFromEvents.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    public partial class NotificationsProviderEvents : INotificationsProviderEvents
    {
        internal unsafe NotificationsProviderEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Setting the flag here means a later first add finds 1 and skips Subscribe.
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>() { throw new NotSupportedException(); }
        public delegate void OnChangedHandler(System.Collections.Generic.IList<Group> groups, AggregatedProtectionStatus status);
        public event OnChangedHandler OnChangedEvent
        {
            add
            {
                // Add and remove lock the private m_handlerLock rather than the instance, so
                // outside code that locks on this object cannot block handler changes.
                lock (m_handlerLock) { m_OnChangedHandler += value; }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); }
            }
            remove
            {
                lock (m_handlerLock) { m_OnChangedHandler -= value; }
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnChangedEvent(System.Collections.Generic.IList<Group> groups, AggregatedProtectionStatus status)
        {
            // Every handler receives the same groups list reference, so each may see changes that
            // an earlier handler made to it.
            OnChangedHandler l = m_OnChangedHandler;
            if (l != null)
            {
                l(groups, status);
            }
            GC.KeepAlive(this);
        }

        bool INotificationsProviderEvents.OnChanged(System.Collections.Generic.IList<Group> groups, AggregatedProtectionStatus status)
        {
            // A throwing handler stops the remaining ones and its exception goes to
            // ProcessExceptionInEventHandler; true is returned unless that policy rethrows.
            try { raise_OnChangedEvent(groups, status); }
            catch (Exception oHR) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(oHR); }
            GC.KeepAlive(this);
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        private OnChangedHandler m_OnChangedHandler;
        private readonly object m_handlerLock = new object();


        private unsafe CleanupFunctor* m_cleanupFunction;

        private int m_isSubscribed /* = 0 */;
        ~NotificationsProviderEvents()
        {
            unsubscribeFromEvents();
        }
        protected virtual void Dispose(bool disposing)
        {
            // Both branches call unsubscribeFromEvents, so the disposing flag changes nothing
            // here.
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
