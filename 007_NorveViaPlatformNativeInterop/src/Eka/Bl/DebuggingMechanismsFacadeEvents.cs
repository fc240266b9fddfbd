/*
 * Managed end of a native callback. Native code calls OnDebuggingMechanismsStateChanged, which
 * raises a C# event to every attached handler and passes any handler exception to
 * NativeInteropExceptionPolicy so it does not escape. Adding the first handler calls Subscribe
 * once, unless SetCleanupFunction has already marked the instance subscribed. Dispose and Destroy
 * both end in DisposeInternal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class DebuggingMechanismsFacadeEvents : IDebuggingMechanismsFacadeEvents
    {
        public delegate void OnDebuggingMechanismsStateChangedHandler();

        /// <summary>
        /// Multicast delegate. It is written only under lock(this) in the event accessors and read
        /// without a lock by the raise method.
        /// </summary>
        private OnDebuggingMechanismsStateChangedHandler m_OnDebuggingMechanismsStateChangedHandler;

        private unsafe CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// Holds 0 until subscribed and 1 after. It is an int so that Interlocked.CompareExchange
        /// can flip it exactly once, and nothing here sets it back to 0.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe DebuggingMechanismsFacadeEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Sets the flag to 1, so the next first add no longer calls Subscribe.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public event OnDebuggingMechanismsStateChangedHandler OnDebuggingMechanismsStateChangedEvent
        {
            add
            {
                lock (this) { m_OnDebuggingMechanismsStateChangedHandler = (OnDebuggingMechanismsStateChangedHandler)Delegate.Combine(m_OnDebuggingMechanismsStateChangedHandler, value); }
                // Only the caller that moves the flag from 0 to 1 calls Subscribe. Concurrent and
                // later adds see 1 and skip the call.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                    Subscribe();
                }
            }
            remove
            {
                // Removing the last handler leaves m_isSubscribed at 1, so a later add does not
                // subscribe again.
                lock (this) { m_OnDebuggingMechanismsStateChangedHandler = (OnDebuggingMechanismsStateChangedHandler)Delegate.Remove(m_OnDebuggingMechanismsStateChangedHandler, value); }
                GC.KeepAlive(this);
            }
        }

        // Explicit event raise for compiler internals, should not be called directly from user code
        [SpecialName]
        public void raise_OnDebuggingMechanismsStateChangedEvent()
        {
            // Reads the field once into a local. A concurrent remove that nulls the field after
            // the null check then cannot turn the call into a null invocation.
            var handler = m_OnDebuggingMechanismsStateChangedHandler;
            if (handler != null) {
                handler();
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IDebuggingMechanismsFacadeEvents.OnDebuggingMechanismsStateChanged()
        {
            try {
                raise_OnDebuggingMechanismsStateChangedEvent();
            }
            catch (Exception e) {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);
            // Returns true once either the raise or the exception policy returns. The MarshalAs
            // attribute on the return sends this bool as a single byte.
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
