/*
 * Managed end of a native config-update callback. Native code calls OnConfigUpdated, which raises
 * OnConfigUpdatedEvent to every attached handler and routes any handler exception to
 * NativeInteropExceptionPolicy. The first handler added calls Subscribe once, unless
 * SetCleanupFunction has already set the subscribed flag. Both Dispose and Destroy lead to
 * DisposeInternal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class UiStatUpdatableConfigEvents : IUiStatUpdatableConfigEvents
    {
        public delegate void OnConfigUpdatedHandler();

        private OnConfigUpdatedHandler m_OnConfigUpdatedHandler;

        /// <summary>
        /// A private lock for handler updates. Unlike locking on the instance, outside code cannot
        /// take this lock and block the accessors.
        /// </summary>
        private readonly object m_handlerLock = new object();

        private unsafe CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// Holds 0 until subscribed and 1 after. Interlocked.CompareExchange relies on it being an
        /// int, and nothing here resets it.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe UiStatUpdatableConfigEvents()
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
            throw new NotSupportedException();
        }

        public event OnConfigUpdatedHandler OnConfigUpdatedEvent
        {
            add
            {
                lock (m_handlerLock) {
                    m_OnConfigUpdatedHandler = (OnConfigUpdatedHandler)Delegate.Combine(m_OnConfigUpdatedHandler, value);
                }
                // Runs outside the lock. Only the thread that changes the flag from 0 to 1 calls
                // Subscribe.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                    Subscribe();
                }
            }
            remove
            {
                lock (m_handlerLock) {
                    // The flag stays 1 even when this removes the last handler.
                    m_OnConfigUpdatedHandler = (OnConfigUpdatedHandler)Delegate.Remove(m_OnConfigUpdatedHandler, value);
                }
                GC.KeepAlive(this);
            }
        }

        // Explicit event raise for compiler internals, should not be called directly from user code
        [SpecialName]
        public void raise_OnConfigUpdatedEvent()
        {
            // A local snapshot, so a remove that races to null after the check cannot cause a null
            // call.
            var handler = m_OnConfigUpdatedHandler;
            if (handler != null) {
                handler();
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IUiStatUpdatableConfigEvents.OnConfigUpdated()
        {
            try {
                raise_OnConfigUpdatedEvent();
            }
            catch (Exception e) {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);
            // Returns true after the raise or the policy call returns, marshalled as one byte.
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        private void Destroy()
        {
            DisposeInternal();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            DisposeInternal();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
