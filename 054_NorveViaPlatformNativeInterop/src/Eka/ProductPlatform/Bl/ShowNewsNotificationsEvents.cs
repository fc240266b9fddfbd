/*
 * Relays a native ShouldShowNewsNotificationsChanged call, which carries one bool, to the handlers
 * of ShouldShowNewsNotificationsChangedEvent through
 * raise_ShouldShowNewsNotificationsChangedEvent. That bool is marshalled as a one-byte value
 * (UnmanagedType.U1) on the delegate, on the raise method and on the interface method, whose
 * result is a one-byte bool too. Subscription is tracked by the one-way m_isSubscribed flag: the
 * first add that finds it at 0 calls Subscribe, which is empty here.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    public partial class ShowNewsNotificationsEvents : IShowNewsNotificationsEvents
    {
        unsafe internal ShowNewsNotificationsEvents()
        {
            // A new object has no cleanup functor and counts as unsubscribed until either
            // SetCleanupFunction or the first add sets the flag.
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public delegate void ShouldShowNewsNotificationsChangedHandler(
            [MarshalAs(UnmanagedType.U1)]bool shouldShowNow
            );

        private ShouldShowNewsNotificationsChangedHandler m_ShouldShowNewsNotificationsChangedHandler;

        public event ShouldShowNewsNotificationsChangedHandler ShouldShowNewsNotificationsChangedEvent
        {
            add
            {
                m_ShouldShowNewsNotificationsChangedHandler += value;
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            remove
            {
                // Delegate subtraction removes only the last matching registration, so if value
                // was added twice, one copy stays. m_isSubscribed is left at 1.
                m_ShouldShowNewsNotificationsChangedHandler -= value;
            }
        }

        [SpecialName]
        public void raise_ShouldShowNewsNotificationsChangedEvent(
            [MarshalAs(UnmanagedType.U1)]bool shouldShowNow
            )
        {
            var handler = m_ShouldShowNewsNotificationsChangedHandler;
            if (handler != null)
                handler(
                    shouldShowNow
                    );
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IShowNewsNotificationsEvents.ShouldShowNewsNotificationsChanged(
            [MarshalAs(UnmanagedType.U1)]bool shouldShowNow
            )
        {
            try
            {
                raise_ShouldShowNewsNotificationsChangedEvent(
                    shouldShowNow
                    );
            }
            catch (Exception e)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            // The native caller receives true when the handlers ran cleanly, and also when one
            // threw and the exception was passed to ProcessExceptionInEventHandler.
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
