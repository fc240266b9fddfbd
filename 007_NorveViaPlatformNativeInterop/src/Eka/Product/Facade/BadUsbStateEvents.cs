/*
 * Managed event source called through IBadUsbStateEvents when a keyboard asks for authorization or
 * when that request is cancelled. Each interface callback forwards its arguments to a raise_
 * method, which invokes the matching multicast delegate. Any exception from the handlers is handed
 * to NativeInteropExceptionPolicy, and the callback still returns true. Adding the first handler
 * to either event calls Subscribe once, gated by the shared m_isSubscribed flag.
 */
#pragma warning disable 1591

using System;
using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    public partial class BadUsbStateEvents
        : IBadUsbStateEvents
    {
        private unsafe CleanupFunctor* m_cleanupFunction;

        private OnKeyboardAuthorizationRequestHandler m_OnKeyboardAuthorizationRequestHandler;

        private OnKeyboardAuthorizationCancelHandler m_OnKeyboardAuthorizationCancelHandler;

        /// <summary>
        /// Subscription flag shared by both events. It is 0 until the first handler is added or
        /// SetCleanupFunction runs, then 1, and nothing here sets it back to 0.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe BadUsbStateEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Setting the flag to 1 here means a later add no longer calls Subscribe, for either
        /// event.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event OnKeyboardAuthorizationRequestHandler OnKeyboardAuthorizationRequestEvent
        {
            add
            {
                // lock (this) serializes concurrent add and remove calls. Without it, two threads
                // could both read the old delegate, and one thread's Delegate.Combine result would
                // overwrite the other's.
                lock (this) { m_OnKeyboardAuthorizationRequestHandler = (OnKeyboardAuthorizationRequestHandler) Delegate.Combine(m_OnKeyboardAuthorizationRequestHandler, value); }
                // CompareExchange swaps 0 for 1 and returns the old value, so only the caller that
                // sees 0 runs Subscribe. With two adds, the first returns 0 and subscribes, and
                // the second returns 1 and skips.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
            lock (this) { m_OnKeyboardAuthorizationRequestHandler = (OnKeyboardAuthorizationRequestHandler) Delegate.Remove(m_OnKeyboardAuthorizationRequestHandler, value); }
                // Removing the last handler leaves m_isSubscribed at 1, so a later add does not
                // call Subscribe again.
                GC.KeepAlive(this);
            }
        }

        public delegate void OnKeyboardAuthorizationRequestHandler (uint id, System.String keyboardInstanceId, System.String keyboardDescription, System.String keyboardManufacturer);

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnKeyboardAuthorizationRequestEvent(uint id, System.String keyboardInstanceId, System.String keyboardDescription, System.String keyboardManufacturer) 
        {
            // Copying the field to a local before the null check stops a concurrent remove from
            // nulling it between the check and the call.
            OnKeyboardAuthorizationRequestHandler onKeyboardAuthorizationRequestHandler = m_OnKeyboardAuthorizationRequestHandler;
            if (onKeyboardAuthorizationRequestHandler != null)
                onKeyboardAuthorizationRequestHandler(id, keyboardInstanceId, keyboardDescription, keyboardManufacturer);
            GC.KeepAlive(this);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IBadUsbStateEvents.OnKeyboardAuthorizationRequest(uint id, System.String keyboardInstanceId, System.String keyboardDescription, System.String keyboardManufacturer)
        {
            try
            {
                raise_OnKeyboardAuthorizationRequestEvent(id, keyboardInstanceId, keyboardDescription, keyboardManufacturer);
            }
            catch (System.Exception e)
            {
                // An exception from any handler stops the handlers after it in the invocation list
                // and lands here. The method still returns true unless the policy call itself
                // throws.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);
            return true;
        }

        public event OnKeyboardAuthorizationCancelHandler OnKeyboardAuthorizationCancelEvent
        {
            add
            {
                lock (this) { m_OnKeyboardAuthorizationCancelHandler = (OnKeyboardAuthorizationCancelHandler) Delegate.Combine(m_OnKeyboardAuthorizationCancelHandler, value); }
                // This event shares m_isSubscribed with the request event, so whichever event gets
                // the first handler triggers the single Subscribe call.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
            lock (this) { m_OnKeyboardAuthorizationCancelHandler = (OnKeyboardAuthorizationCancelHandler) Delegate.Remove(m_OnKeyboardAuthorizationCancelHandler, value); }
                GC.KeepAlive(this);
            }
        }

        public delegate void OnKeyboardAuthorizationCancelHandler (uint id, CancellationReason reason);

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnKeyboardAuthorizationCancelEvent(uint id, CancellationReason reason) 
        {
            OnKeyboardAuthorizationCancelHandler onKeyboardAuthorizationCancelHandler = m_OnKeyboardAuthorizationCancelHandler;
            if (onKeyboardAuthorizationCancelHandler != null)
                onKeyboardAuthorizationCancelHandler(id, reason);
            GC.KeepAlive(this);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IBadUsbStateEvents.OnKeyboardAuthorizationCancel(uint id, CancellationReason reason)
        {
            try
            {
                raise_OnKeyboardAuthorizationCancelEvent(id, reason);
            }
            catch (System.Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// The base body does nothing, and a derived class can override it. It is reached from add
        /// at most once per object.
        /// </summary>
        protected virtual void Subscribe()
        {
        }

        private unsafe void cleanup()
        {
            cleanupFunctor();
        }

        /// <summary>
        /// Both branches make the same cleanupFunctor call, so the value of dispose does not change
        /// what runs.
        /// </summary>
        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool dispose)
        {
            if (dispose)
            {
                cleanupFunctor();
            }
            else
            {
                cleanupFunctor();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
