/*
 * Relays a native OnStateChanged call, which carries a TroubleshooterState, to the handlers of
 * OnStateChangedEvent through raise_OnStateChangedEvent. Add and remove change the delegate list
 * under m_handlerLock, while raising reads the field without the lock. The first add that finds
 * m_isSubscribed at 0 calls Subscribe, which is empty and overridable; SetCleanupFunction sets the
 * same flag.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    public partial class SupportInfoCollectorEvents : ISupportInfoCollectorEvents
    {
        unsafe internal SupportInfoCollectorEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public delegate void OnStateChangedHandler(TroubleshooterState newState);

        private OnStateChangedHandler m_OnStateChangedHandler;

        /// <summary>
        /// Guards only the += and -= in the event accessors; the subscription flag uses Interlocked
        /// instead.
        /// </summary>
        private readonly object m_handlerLock = new object();

        public event OnStateChangedHandler OnStateChangedEvent
        {
            add
            {
                lock (m_handlerLock)
                    m_OnStateChangedHandler += value;
                // This runs outside the lock, so Subscribe may still be running when another
                // thread's add returns.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            remove
            {
                lock (m_handlerLock)
                    m_OnStateChangedHandler -= value;
            }
        }

        [SpecialName]
        public void raise_OnStateChangedEvent(TroubleshooterState newState)
        {
            // The copied reference is a snapshot, so a handler added or removed under the lock
            // after this line does not change this call.
            var handler = m_OnStateChangedHandler;
            if (handler != null)
                handler(newState);
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ISupportInfoCollectorEvents.OnStateChanged(TroubleshooterState newState)
        {
            try
            {
                raise_OnStateChangedEvent(newState);
            }
            catch (Exception e)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            // Reached after the handlers finish, or after a handler's exception was passed to
            // ProcessExceptionInEventHandler.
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
