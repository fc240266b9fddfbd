/*
 * Passes a safe GUI restart request, with its forceReboot flag, from
 * IGuiRestartControlEvents.OnRestartGuiSafelyRequest to subscribers of
 * OnRestartGuiSafelyRequestEvent. Handlers are changed under a lock on the instance, and the first
 * add calls Subscribe once unless SetCleanupFunction has already set m_isSubscribed. Dispose and
 * the finalizer both end in unsubscribeFromEvents.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class GuiRestartControlEvents : IGuiRestartControlEvents
    {
        internal unsafe GuiRestartControlEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        /// <summary>
        /// Every type argument fails with NotSupportedException unless a derived class overrides
        /// this.
        /// </summary>
        public virtual T QueryInterface<T>() { throw new NotSupportedException(); }
        public delegate void OnRestartGuiSafelyRequestHandler(bool forceReboot);
        ///    Raised when the safe reboot request received.
        public event OnRestartGuiSafelyRequestHandler OnRestartGuiSafelyRequestEvent
        {
            add
            {
                lock (this) { m_OnRestartGuiSafelyRequestHandler += value; }
                // CompareExchange lets exactly one of several concurrent first adds call
                // Subscribe.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); }
            }
            remove
            {
                lock (this) { m_OnRestartGuiSafelyRequestHandler -= value; }
                GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnRestartGuiSafelyRequestEvent(bool forceReboot)
        {
            OnRestartGuiSafelyRequestHandler l = m_OnRestartGuiSafelyRequestHandler;
            if (l != null)
            {
                l(forceReboot);
            }
            GC.KeepAlive(this);
        }

        bool IGuiRestartControlEvents.OnRestartGuiSafelyRequest(bool forceReboot)
        {
            // forceReboot reaches each handler unchanged; a throwing handler stops the rest and
            // its exception goes to the policy, with true returned unless that policy rethrows.
            try { raise_OnRestartGuiSafelyRequestEvent(forceReboot); }
            catch (Exception oHR) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(oHR); }
            GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// Does nothing here; a derived class can override it to act on the first subscription.
        /// </summary>
        protected virtual void Subscribe()
        {
        }

        private OnRestartGuiSafelyRequestHandler m_OnRestartGuiSafelyRequestHandler;


        private unsafe CleanupFunctor* m_cleanupFunction;

        private int m_isSubscribed /* = 0 */;
        ~GuiRestartControlEvents()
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
