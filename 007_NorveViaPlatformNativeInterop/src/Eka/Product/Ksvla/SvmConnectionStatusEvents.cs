/*
 * Managed event source for ISvmConnectionStatusEvents. OnSvmConnectionStatusChanged passes the new
 * status and connection info to raise_OnSvmConnectionStatusChangedEvent, which invokes every
 * handler. Add and remove are serialized with lock (this), and the first add calls Subscribe once
 * through the m_isSubscribed flag. Exceptions from handlers are handed to
 * NativeInteropExceptionPolicy, so the callback still returns true.
 */
#pragma warning disable 1591

using System;
using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    public partial class SvmConnectionStatusEvents
        : ISvmConnectionStatusEvents
    {
        private unsafe CleanupFunctor* m_cleanupFunction;

        private OnSvmConnectionStatusChangedHandler m_OnSvmConnectionStatusChangedHandler;

        /// <summary>
        /// 0 after construction and 1 once a handler is added or SetCleanupFunction runs. It is
        /// never reset here.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe SvmConnectionStatusEvents()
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
            throw new System.NotSupportedException();
        }

        public event OnSvmConnectionStatusChangedHandler OnSvmConnectionStatusChangedEvent
        {
            add
            {
                // The lock keeps two concurrent updates from each reading the old delegate and one
                // overwriting the other's result.
                lock (this) { m_OnSvmConnectionStatusChangedHandler = (OnSvmConnectionStatusChangedHandler) Delegate.Combine(m_OnSvmConnectionStatusChangedHandler, value); }
                // Checked after the handler is stored, so the handler is already in place when
                // Subscribe runs. CompareExchange returns 0 only to the first caller.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
            // Removal never clears m_isSubscribed, even when the last handler goes, so a later add
            // does not call Subscribe again.
            lock (this) { m_OnSvmConnectionStatusChangedHandler = (OnSvmConnectionStatusChangedHandler) Delegate.Remove(m_OnSvmConnectionStatusChangedHandler, value); }
                GC.KeepAlive(this);
            }
        }

        public delegate void OnSvmConnectionStatusChangedHandler (SvmConnectionStatus state, SvmConnectionInfo connectionInfo);

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnSvmConnectionStatusChangedEvent(SvmConnectionStatus state, SvmConnectionInfo connectionInfo) 
        {
            // Reading the field once into a local stops a concurrent remove from nulling it
            // between the check and the invocation.
            OnSvmConnectionStatusChangedHandler onSvmConnectionStatusChangedHandler = m_OnSvmConnectionStatusChangedHandler;
            if (onSvmConnectionStatusChangedHandler != null)
                onSvmConnectionStatusChangedHandler(state, connectionInfo);
            GC.KeepAlive(this);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ISvmConnectionStatusEvents.OnSvmConnectionStatusChanged(SvmConnectionStatus state, SvmConnectionInfo connectionInfo)
        {
            try
            {
                raise_OnSvmConnectionStatusChangedEvent(state, connectionInfo);
            }
            catch (System.Exception e)
            {
                // A handler that throws stops the handlers after it. The exception goes to the
                // policy, and true is still returned unless the policy call throws.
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
