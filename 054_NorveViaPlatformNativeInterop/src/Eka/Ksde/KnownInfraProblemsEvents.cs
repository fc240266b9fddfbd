/*
 * Forwards known-infrastructure-problem notifications from IKnownInfraProblemsEvents to two
 * managed events: one carries a VpnKnownProblems value when a problem is published, and the other
 * has no arguments when a problem is revoked. Both interface methods follow the same path: raise
 * the event, catch subscriber exceptions for NativeInteropExceptionPolicy, and return true. The
 * two events share a single m_isSubscribed flag, so the add accessors call Subscribe at most once
 * per object, whichever event gets its first handler.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NativeWrapper.Interop;
using NorveVia.Platform.NativeInterop.Internal;
using NorveVia.SharedTypes.Internal;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class KnownInfraProblemsEvents : IKnownInfraProblemsEvents
    {
        public delegate void OnInfraProblemPublishedHandler (NorveVia.Platform.NativeInterop.Eka.VpnClient.VpnKnownProblems problem);
        public delegate void OnInfraProblemRevokedHandler ();

        private OnInfraProblemPublishedHandler? m_OnInfraProblemPublishedHandler;

        public event OnInfraProblemPublishedHandler OnInfraProblemPublishedEvent
        {
            add
            {
                m_OnInfraProblemPublishedHandler += value;
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                m_OnInfraProblemPublishedHandler -= value;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnInfraProblemPublishedEvent(NorveVia.Platform.NativeInterop.Eka.VpnClient.VpnKnownProblems problem)
        {
            var handler = m_OnInfraProblemPublishedHandler;
            if (handler != null) handler(problem);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IKnownInfraProblemsEvents.OnInfraProblemPublished(NorveVia.Platform.NativeInterop.Eka.VpnClient.VpnKnownProblems problem)
        {
            try
            {
                raise_OnInfraProblemPublishedEvent(problem);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }

        private OnInfraProblemRevokedHandler? m_OnInfraProblemRevokedHandler;

        public event OnInfraProblemRevokedHandler OnInfraProblemRevokedEvent
        {
            add
            {
                m_OnInfraProblemRevokedHandler += value;
                // Because the flag is shared, if a handler was already added to
                // OnInfraProblemPublishedEvent, adding to this event finds 1 and Subscribe is not
                // called again.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                m_OnInfraProblemRevokedHandler -= value;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnInfraProblemRevokedEvent()
        {
            // The local copy guards against a remove on another thread emptying the field after
            // the null check.
            var handler = m_OnInfraProblemRevokedHandler;
            if (handler != null) handler();
        }

        /// <summary>
        /// The bool return is marshalled as a single byte for the native caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IKnownInfraProblemsEvents.OnInfraProblemRevoked()
        {
            try
            {
                raise_OnInfraProblemRevokedEvent();
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }

        private unsafe CleanupFunctor* m_cleanupFunction;
        private int m_isSubscribed;

        internal unsafe KnownInfraProblemsEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        protected virtual void Subscribe()
        {
        }

        private void Destruct()
        {
            Cleanup();
        }

        /// <summary>
        /// Storing the pointer also marks the object subscribed, so handlers added afterwards do
        /// not call Subscribe. For example, with the flag at 1, CompareExchange returns 1 and the
        /// add only combines the delegate.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call Cleanup, so a true or false disposing argument leads to the same
            // step.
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
