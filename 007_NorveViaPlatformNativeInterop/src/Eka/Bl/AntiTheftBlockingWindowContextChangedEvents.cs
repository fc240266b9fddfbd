/*
 * Managed sink that native code calls through the explicit OnContextChanged, which raises the
 * managed event with the message. Any handler exception goes to NativeInteropExceptionPolicy
 * instead of reaching the caller. Handlers are combined and removed under a lock on this object,
 * and the first add that moves m_isSubscribed from 0 to 1 calls the virtual Subscribe hook, which
 * is empty here. SetCleanupFunction stores a native cleanup pointer and sets the flag, so later
 * adds skip Subscribe. Dispose(bool) calls __ReleaseResources whatever the flag.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using System.Threading;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class AntiTheftBlockingWindowContextChangedEvents
        : IAntiTheftBlockingWindowContextChangedEvents
    {
        private OnContextChangedHandler m_OnContextChangedHandler;

        /// <summary>
        /// Null until SetCleanupFunction stores a pointer.
        /// </summary>
        private unsafe CleanupFunctor* m_cleanupFunction;

        private int m_isSubscribed;

        internal unsafe AntiTheftBlockingWindowContextChangedEvents()
        {
            this.m_cleanupFunction = (CleanupFunctor*)0;
            this.m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            this.m_cleanupFunction = cleanupFunction;
            this.m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public event OnContextChangedHandler OnContextChangedEvent
        {
            add
            {
                lock (this) { this.m_OnContextChangedHandler = (OnContextChangedHandler)System.Delegate.Combine(this.m_OnContextChangedHandler, value); }
                // Only the caller that swaps 0 to 1 calls Subscribe, so concurrent adds subscribe
                // once. Removing every handler later does not reset the flag, so a re-add does not
                // subscribe again.
                if (0 == Interlocked.CompareExchange(ref this.m_isSubscribed, 1, 0))
                {
                    this.Subscribe();
                }
            }
            remove
            {
                lock (this) { this.m_OnContextChangedHandler = (OnContextChangedHandler)System.Delegate.Remove(this.m_OnContextChangedHandler, value); }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnContextChangedEvent(string message)
        {
            // Copies the delegate first, so a remove that races between the null check and the
            // call cannot leave it null.
            var d = m_OnContextChangedHandler;
            if (d != null)
            {
                d(message);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IAntiTheftBlockingWindowContextChangedEvents.OnContextChanged(string message)
        {
            try
            {
                this.raise_OnContextChangedEvent(message);
            }
            catch (System.Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            // Handler failures do not change the reply: true is returned once the policy has
            // handled the exception.
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        private void __InternalDispose()
        {
            this.__ReleaseResources();
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.__ReleaseResources();
            }
            else
            {
                this.__ReleaseResources();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public delegate void OnContextChangedHandler(string message);
    }
}
