/*
 * Passes grace-period state changes from IBasesGracePeriodEvents.OnGracePeriodStateChanged to
 * managed subscribers of OnGracePeriodStateChangedEvent. The first handler added calls Subscribe
 * once, unless SetCleanupFunction has already marked the object subscribed. Handler changes lock
 * the instance, raising reads a snapshot without locking, and both Dispose and the finalizer end
 * in unsubscribeFromEvents.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class BasesGracePeriodEvents : IBasesGracePeriodEvents
    {
        internal unsafe BasesGracePeriodEvents()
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
        public delegate void OnGracePeriodStateChangedHandler(bool areBasesInGracePeriod);
        ///    @brief Called when state is changed.
        public event OnGracePeriodStateChangedHandler OnGracePeriodStateChangedEvent
        {
            add
            {
                lock (this) { m_OnGracePeriodStateChangedHandler += value; }
                // Only the add that swaps m_isSubscribed from 0 to 1 calls Subscribe, so of two
                // concurrent first adds exactly one subscribes; remove does not touch the flag.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); }
            }
            remove
            {
                lock (this) { m_OnGracePeriodStateChangedHandler -= value; }
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnGracePeriodStateChangedEvent(bool areBasesInGracePeriod)
        {
            // Reading the field once means a remove on another thread between the null check and
            // the call cannot cause a null dereference.
            OnGracePeriodStateChangedHandler l = m_OnGracePeriodStateChangedHandler;
            if (l != null)
            {
                l(areBasesInGracePeriod);
            }
            GC.KeepAlive(this);
        }

        bool IBasesGracePeriodEvents.OnGracePeriodStateChanged(bool areBasesInGracePeriod)
        {
            // If a handler throws, the handlers after it in the list are skipped and the exception
            // goes to the policy; unless the policy rethrows, true is still returned.
            try { raise_OnGracePeriodStateChangedEvent(areBasesInGracePeriod); }
            catch (Exception oHR) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(oHR); }
            GC.KeepAlive(this);
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        private OnGracePeriodStateChangedHandler m_OnGracePeriodStateChangedHandler;


        private unsafe CleanupFunctor* m_cleanupFunction;

        private int m_isSubscribed /* = 0 */;
        ~BasesGracePeriodEvents()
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
            // Without this, the finalizer would call unsubscribeFromEvents a second time after an
            // explicit Dispose.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
