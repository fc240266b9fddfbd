/*
 * Carries two kinds of IPM notices from IIpmUserPreferencesEvents to managed events: a preferences
 * change with no data, and a new next-read expiration time. Each event has its own delegate field,
 * but both share one m_isSubscribed flag, so Subscribe runs once for whichever event gets its
 * first handler, not once per event. Handler changes lock the instance, and Dispose and the
 * finalizer both end in unsubscribeFromEvents.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    public partial class IpmUserPreferencesEvents : IIpmUserPreferencesEvents
    {
        internal unsafe IpmUserPreferencesEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Setting the shared flag here stops Subscribe for both events, even if neither has a
        /// handler yet.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>() { throw new NotSupportedException(); }
        public delegate void OnIpmPreferencesChangedHandler();
        ///    @brief Raised when IPM preferences changed.
        public event OnIpmPreferencesChangedHandler OnIpmPreferencesChangedEvent
        {
            add
            {
                lock (this) { m_OnIpmPreferencesChangedHandler += value; }
                // Example: adding to OnIpmPreferencesChangedEvent first flips the flag and calls
                // Subscribe; a later add to OnIpmContentReadExpirationChangedEvent finds 1 and
                // skips it.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); }
            }
            remove
            {
                lock (this) { m_OnIpmPreferencesChangedHandler -= value; }
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnIpmPreferencesChangedEvent()
        {
            OnIpmPreferencesChangedHandler l = m_OnIpmPreferencesChangedHandler;
            if (l != null)
            {
                l();
            }
            GC.KeepAlive(this);
        }

        bool IIpmUserPreferencesEvents.OnIpmPreferencesChanged()
        {
            // A handler exception goes to ProcessExceptionInEventHandler, and true is returned
            // unless that policy rethrows.
            try { raise_OnIpmPreferencesChangedEvent(); }
            catch (Exception oHR) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(oHR); }
            GC.KeepAlive(this);
            return true;
        }
        public delegate void OnIpmContentReadExpirationChangedHandler(System.DateTime nextReadExpiration);
        ///    @brief Called when next Ipm content read expires.
        public event OnIpmContentReadExpirationChangedHandler OnIpmContentReadExpirationChangedEvent
        {
            add
            {
                lock (this) { m_OnIpmContentReadExpirationChangedHandler += value; }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); }
            }
            remove
            {
                lock (this) { m_OnIpmContentReadExpirationChangedHandler -= value; }
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnIpmContentReadExpirationChangedEvent(System.DateTime nextReadExpiration)
        {
            OnIpmContentReadExpirationChangedHandler l = m_OnIpmContentReadExpirationChangedHandler;
            if (l != null)
            {
                // The DateTime is passed on as received, with no check of its Kind or range.
                l(nextReadExpiration);
            }
            GC.KeepAlive(this);
        }

        bool IIpmUserPreferencesEvents.OnIpmContentReadExpirationChanged(System.DateTime nextReadExpiration)
        {
            try { raise_OnIpmContentReadExpirationChangedEvent(nextReadExpiration); }
            catch (Exception oHR) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(oHR); }
            GC.KeepAlive(this);
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// The two handler lists are independent, so removing every preferences handler leaves the
        /// expiration handlers in place.
        /// </summary>
        private OnIpmPreferencesChangedHandler m_OnIpmPreferencesChangedHandler;

        private OnIpmContentReadExpirationChangedHandler m_OnIpmContentReadExpirationChangedHandler;


        private unsafe CleanupFunctor* m_cleanupFunction;

        private int m_isSubscribed /* = 0 */;
        ~IpmUserPreferencesEvents()
        {
            unsubscribeFromEvents();
        }
        protected virtual void Dispose(bool disposing)
        {
            // Both branches call unsubscribeFromEvents, so explicit disposal and finalization do
            // the same cleanup.
            if (disposing) { unsubscribeFromEvents(); }
            else { unsubscribeFromEvents(); }
        }
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization keeps the finalizer from running unsubscribeFromEvents
            // again after an explicit Dispose.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
