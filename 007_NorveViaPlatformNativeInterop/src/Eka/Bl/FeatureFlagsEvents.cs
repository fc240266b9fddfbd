using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class FeatureFlagsEvents : IFeatureFlagsEvents
    {
        /// <summary>
        /// Holds the combined multicast delegate; the add and remove accessors replace it with a
        /// new combined instance rather than mutating it.
        /// </summary>
        private OnFeatureFlagsChangedHandler m_OnFeatureFlagsChangedHandler;
        /// <summary>
        /// Kept as an int so Interlocked.CompareExchange can flip it from 0 to 1 exactly once.
        /// </summary>
        private int m_isSubscribed;
        unsafe CleanupFunctor* m_cleanupFunction;
        public delegate void OnFeatureFlagsChangedHandler();
        /// <summary>
        /// Subscription stays off until the native core hands over a cleanup function.
        /// </summary>
        internal unsafe FeatureFlagsEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }
        /// <summary>
        /// Called by native interop core to set the function object that should be called
        /// after the proxy has been disposed. Calling this function enables subscription
        /// to events.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Marking as subscribed here means a later add never calls Subscribe again, because
            // the compare-exchange finds 1.
            m_isSubscribed = 1;
        }
        /// <summary>See <see cref="IUnknownInterface.QueryInterface{T}"/>.</summary>
        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>Occurs on the new event is published.</summary>
        public event OnFeatureFlagsChangedHandler OnFeatureFlagsChangedEvent
        {
            add
            {
                lock (this) { m_OnFeatureFlagsChangedHandler = (OnFeatureFlagsChangedHandler)Delegate.Combine(m_OnFeatureFlagsChangedHandler, value); }
                // Only the first handler added while the flag is 0 triggers Subscribe; later
                // handlers only join the delegate chain.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();

            }
            remove
            {
                // Removing the last handler leaves the flag at 1 and does not unsubscribe
                // natively.
                lock (this) { m_OnFeatureFlagsChangedHandler = (OnFeatureFlagsChangedHandler)Delegate.Remove(m_OnFeatureFlagsChangedHandler, value); }

            }
        }

        /// <summary>
        /// Calls a function that publishes an event.
        /// </summary>
        public void raise_OnFeatureFlagsChangedEvent()
        {
            unsafe
            {
                // Copying to a local first keeps a concurrent remove from nulling the field
                // between the check and the call.
                OnFeatureFlagsChangedHandler h = m_OnFeatureFlagsChangedHandler;
                if (h != null)
                {
                    h();
                }
            }
        }

        /// <summary>
        /// The native caller expects a one-byte boolean, hence U1 marshalling.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe bool IFeatureFlagsEvents.OnFeatureFlagsChanged()
        {

            // Exceptions from handlers must not cross back into native code, so they go to the
            // shared policy instead.
            try
            {

                raise_OnFeatureFlagsChangedEvent();

            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            // Reports true to the native core even when a handler threw.
            return true;
        }
        /// <summary>
        /// Subscribes the event receiver class to the interface event notifications.
        /// </summary>
        protected virtual void Subscribe()
        {
        }

        #region IDisposable implementation.

        private void DisposeObject()
        {
            ReleaseNativeResources();
        }

        /// <summary>Calls dispose in the derived class.</summary>
        /// <param name="disposing">True if disposing managed resources.</param>
        /// <remarks>True is passed when calling <see cref="Dispose()"/>, false - when calling the destructor.</remarks>
        protected virtual void Dispose([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches do the same work, so finalizer and explicit disposal release native
            // resources identically.
            if (disposing)
            {
                ReleaseNativeResources();
            }
            else
            {
                ReleaseNativeResources();
            }
        }
        /// <summary>Disposes object.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        #endregion
    }
}
