/*
 * Relays a native OnFunctionalityLimitationReasonChanged call to managed handlers. The explicit
 * interface method calls raise_OnFunctionalityLimitationReasonChangedEvent, which invokes the
 * delegate list built by the event's add and remove. m_isSubscribed is a one-way flag, set either
 * by SetCleanupFunction or by the first add, and that first add then calls Subscribe, which is
 * overridable and empty here. Every disposal path ends in internalDispose.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class WlanAccessLimitationStatusEvents : IWlanAccessLimitationStatusEvents
    {
        unsafe internal WlanAccessLimitationStatusEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public delegate void OnFunctionalityLimitationReasonChangedHandler(WlanAccessLimitationReason reason);

        private OnFunctionalityLimitationReasonChangedHandler m_OnFunctionalityLimitationReasonChangedHandler;

        public event OnFunctionalityLimitationReasonChangedHandler OnFunctionalityLimitationReasonChangedEvent
        {
            add
            {
                m_OnFunctionalityLimitationReasonChangedHandler += value;
                // CompareExchange turns 0 into 1 and returns the old value, so only the add that
                // sees 0 calls Subscribe. Removing all handlers never resets the flag, so add
                // calls Subscribe at most once per object.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            remove
            {
                m_OnFunctionalityLimitationReasonChangedHandler -= value;
            }
        }

        [SpecialName]
        public void raise_OnFunctionalityLimitationReasonChangedEvent(WlanAccessLimitationReason reason)
        {
            // Copying the field before the null check stops a concurrent remove from nulling it
            // between the check and the call. An exception from one handler skips the handlers
            // after it.
            var handler = m_OnFunctionalityLimitationReasonChangedHandler;
            if (handler != null)
                handler(reason);
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IWlanAccessLimitationStatusEvents.OnFunctionalityLimitationReasonChanged(WlanAccessLimitationReason reason)
        {
            try
            {
                raise_OnFunctionalityLimitationReasonChangedEvent(reason);
            }
            catch (Exception e)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            // True is returned even when a handler threw, since that exception was already handled
            // in the catch above.
            return true;
        }

        unsafe private CleanupFunctor* m_cleanupFunction;

        protected virtual void Subscribe()
        {
        }

        private void Destruct()
        {
            internalDispose();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                internalDispose();
            else
                internalDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private int m_isSubscribed;
    };
}
