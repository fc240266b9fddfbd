/*
 * Carries a native notification that reports an account id into a managed .NET event. Callers
 * attach handlers through the event's add accessor, and the first addition calls the Subscribe
 * hook. Native code calls the explicit interface method, which raises the event, passes any
 * handler exception to NativeInteropExceptionPolicy and reports true. SetCleanupFunction and the
 * add accessor share m_isSubscribed, so storing a cleanup function first stops the add accessor
 * from calling Subscribe.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class UcpRegistrationWithOtherProductCredentialsEvents : IUcpRegistrationWithOtherProductCredentialsEvents
    {
        public delegate void OnUcpRegistrationWithOtherProductCredentialsAvailableHandler(string accountId);
        private OnUcpRegistrationWithOtherProductCredentialsAvailableHandler m_OnUcpRegistrationWithOtherProductCredentialsAvailableHandler;

        private unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Holds 0 until the first handler is added or SetCleanupFunction runs. Nothing here sets
        /// it back to 0, so removing every handler does not make the next addition call Subscribe
        /// again.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe UcpRegistrationWithOtherProductCredentialsEvents()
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
            throw new System.NotSupportedException();
        }

        public event OnUcpRegistrationWithOtherProductCredentialsAvailableHandler OnUcpRegistrationWithOtherProductCredentialsAvailableEvent
        {
            add
            {
                lock (this) { m_OnUcpRegistrationWithOtherProductCredentialsAvailableHandler = (OnUcpRegistrationWithOtherProductCredentialsAvailableHandler)Delegate.Combine(m_OnUcpRegistrationWithOtherProductCredentialsAvailableHandler, value); }
                // Only the caller whose CompareExchange sees 0 calls Subscribe, so two threads
                // adding handlers at the same time trigger it once.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            remove
            {
                lock (this) { m_OnUcpRegistrationWithOtherProductCredentialsAvailableHandler = (OnUcpRegistrationWithOtherProductCredentialsAvailableHandler)Delegate.Remove(m_OnUcpRegistrationWithOtherProductCredentialsAvailableHandler, value); }
            }
        }

        public void raise_OnUcpRegistrationWithOtherProductCredentialsAvailableEvent(string accountId)
        {
            // Reading the field once into a local means a remove that clears the field after this
            // read cannot cause a call on null.
            var handler = m_OnUcpRegistrationWithOtherProductCredentialsAvailableHandler;
            if (handler != null)
                handler(accountId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IUcpRegistrationWithOtherProductCredentialsEvents.OnUcpRegistrationWithOtherProductCredentialsAvailable(string accountId)
        {
            try
            {
                raise_OnUcpRegistrationWithOtherProductCredentialsAvailableEvent(accountId);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            // Returns true even when a handler threw, so the native caller cannot tell a failed
            // handler from a successful one.
            return true;
        }

        protected virtual void Subscribe()
        { }

        private void Destruct()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Both branches call ReleaseNative, so an explicit dispose and a finalizer-driven call
        /// release native state the same way.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released native state, so the finalizer is told not to
            // run.
            System.GC.SuppressFinalize(this);
        }

    }
}
