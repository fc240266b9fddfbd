/*
 * Delivers account strings reported through IKnownOtherAccountEvents to managed subscribers of
 * OnKnownOtherAccountEvent. The explicit interface method raises the event, routes any subscriber
 * exception to NativeInteropExceptionPolicy and answers true. The first handler added calls
 * Subscribe once, unless SetCleanupFunction has already set m_isSubscribed.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NativeWrapper.Interop;
using NorveVia.Platform.NativeInterop.Internal;
using NorveVia.SharedTypes.Internal;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class KnownOtherAccountEvents : IKnownOtherAccountEvents
    {
        public delegate void OnKnownOtherAccountHandler (string account);

        private OnKnownOtherAccountHandler? m_OnKnownOtherAccountHandler;

        public event OnKnownOtherAccountHandler OnKnownOtherAccountEvent
        {
            add
            {
                m_OnKnownOtherAccountHandler += value;
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                m_OnKnownOtherAccountHandler -= value;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnKnownOtherAccountEvent(string account)
        {
            var handler = m_OnKnownOtherAccountHandler;
            // The account string is passed to subscribers exactly as received, with no check for
            // null or empty.
            if (handler != null) handler(account);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IKnownOtherAccountEvents.OnKnownOtherAccount(string account)
        {
            try
            {
                raise_OnKnownOtherAccountEvent(account);
            }
            catch (Exception ex)
            {
                // Catching here keeps a subscriber exception from propagating out through the
                // interface method to its caller; what happens next is up to the policy.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }

        private unsafe CleanupFunctor* m_cleanupFunction;
        private int m_isSubscribed;

        internal unsafe KnownOtherAccountEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// Destruct has the same effect as disposing, since both reach Cleanup.
        /// </summary>
        private void Destruct()
        {
            Cleanup();
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // With the flag already at 1, a later add's CompareExchange returns 1 and Subscribe is
            // skipped.
            m_isSubscribed = 1;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) Cleanup();
            else Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }
    }
}
