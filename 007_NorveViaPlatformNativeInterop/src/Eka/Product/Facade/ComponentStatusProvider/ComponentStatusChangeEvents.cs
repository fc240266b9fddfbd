/*
 * Managed event source for IComponentStatusChangeEvents. OnStatusChanged passes a component id and
 * status to raise_OnStatusChangedEvent, which calls every handler attached to
 * OnStatusChangedEvent. Handler registration is lock-free, using a compare-exchange retry loop on
 * the delegate field. The first add triggers Subscribe through the m_isSubscribed flag. Handler
 * exceptions go to NativeInteropExceptionPolicy, and the callback returns true.
 */
#pragma warning disable 1591

using System;
using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider
{
    public partial class ComponentStatusChangeEvents
        : IComponentStatusChangeEvents
    {
        private unsafe CleanupFunctor* m_cleanupFunction;

        private OnStatusChangedHandler m_OnStatusChangedHandler;

        /// <summary>
        /// 0 at construction. It becomes 1 on the first add or on SetCleanupFunction and is never
        /// reset here.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe ComponentStatusChangeEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Marks the object as subscribed, so adding handlers afterward does not call Subscribe.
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

        public event OnStatusChangedHandler OnStatusChangedEvent
        {
            add
            {
                OnStatusChangedHandler current, combined;
                // Retry loop: the new delegate is installed only if the field still holds the
                // value that was read. Suppose threads adding A and B both read null. One installs
                // A. The other's CompareExchange then returns A instead of null, so that thread
                // rereads A and installs A+B.
                do
                {
                    current = m_OnStatusChangedHandler;
                    combined = (OnStatusChangedHandler) Delegate.Combine(current, value);
                }
                while (!ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref m_OnStatusChangedHandler, combined, current), current));
                // Checked after the handler is in the field. Only the add that finds 0 calls
                // Subscribe.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                OnStatusChangedHandler current, updated;
                // The same retry loop is used for removal. Removing a handler that is not attached
                // leaves the list unchanged.
                do
                {
                    current = m_OnStatusChangedHandler;
                    updated = (OnStatusChangedHandler) Delegate.Remove(current, value);
                }
                while (!ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref m_OnStatusChangedHandler, updated, current), current));
                GC.KeepAlive(this);
            }
        }

        public delegate void OnStatusChangedHandler (System.String componentId, ComponentStatus componentStatus);

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnStatusChangedEvent(System.String componentId, ComponentStatus componentStatus) 
        {
            // The local copy stops a concurrent remove from nulling the delegate between the check
            // and the call.
            OnStatusChangedHandler onStatusChangedHandler = m_OnStatusChangedHandler;
            if (onStatusChangedHandler != null)
                onStatusChangedHandler(componentId, componentStatus);
            GC.KeepAlive(this);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IComponentStatusChangeEvents.OnStatusChanged(System.String componentId, ComponentStatus componentStatus)
        {
            try
            {
                raise_OnStatusChangedEvent(componentId, componentStatus);
            }
            catch (System.Exception e)
            {
                // The first handler that throws ends the invocation of the rest. The exception
                // goes to the policy, and true is still returned unless the policy throws.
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

        /// <summary>
        /// Either value of dispose reaches the same cleanupFunctor call.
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
