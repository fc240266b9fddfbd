/*
 * Managed event source for IPolicyStateEvents. OnChangeState forwards a BlCancelPolicyState to
 * raise_OnChangeStateEvent, which runs the OnChangeStateEvent handlers. Handlers are added and
 * removed with a lock-free compare-exchange loop, and the first add calls Subscribe once through
 * m_isSubscribed. Exceptions from handlers go to NativeInteropExceptionPolicy, and the callback
 * returns true.
 */
#pragma warning disable 1591

using System;
using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    using Exception = System.Exception;

    public partial class PolicyStateEvents
        : IPolicyStateEvents
    {
        private unsafe CleanupFunctor* m_cleanupFunction;

        private OnChangeStateHandler m_OnChangeStateHandler;

        /// <summary>
        /// 0 at construction and 1 after the first add or SetCleanupFunction. Nothing resets it.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe PolicyStateEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // With the flag already at 1, handlers added later do not call Subscribe.
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event OnChangeStateHandler OnChangeStateEvent
        {
            add
            {
                OnChangeStateHandler current, updated;
                // Compare-exchange retry: updated is stored only if the field still equals
                // current. If another thread installed a handler between the read and the swap,
                // the exchange returns that newer delegate, the check fails, and the loop combines
                // again from it.
                do
                {
                    current = m_OnChangeStateHandler;
                    updated = (OnChangeStateHandler) Delegate.Combine(current, value);
                }
                while (!ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref m_OnChangeStateHandler, updated, current), current));
                // Runs after the handler is in the field. Only the first add, which sees 0, calls
                // Subscribe.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                OnChangeStateHandler current, updated;
                // Removal uses the same retry scheme. Removing the last handler leaves the field
                // null but does not clear m_isSubscribed.
                do
                {
                    current = m_OnChangeStateHandler;
                    updated = (OnChangeStateHandler) Delegate.Remove(current, value);
                }
                while (!ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref m_OnChangeStateHandler, updated, current), current));
                GC.KeepAlive(this);
            }
        }

        public delegate void OnChangeStateHandler (BlCancelPolicyState state);

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnChangeStateEvent(BlCancelPolicyState state) 
        {
            // Reading the field once into a local means the delegate that is checked is the same
            // one that is invoked.
            OnChangeStateHandler onChangeStateHandler = m_OnChangeStateHandler;
            if (onChangeStateHandler != null)
                onChangeStateHandler(state);
            GC.KeepAlive(this);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IPolicyStateEvents.OnChangeState(BlCancelPolicyState state)
        {
            try
            {
                raise_OnChangeStateEvent(state);
            }
            catch (Exception e)
            {
                // Exception here is the alias for System.Exception. A handler that throws skips
                // the rest, and the callback still returns true unless the policy throws.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        private unsafe void cleanup()
        {
            cleanupFunctor();
        }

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
