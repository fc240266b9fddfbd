/*
 * Relays anti-tracking state changes from IAntiTrackingStateEvents callbacks to managed
 * subscribers of OnAntiTrackingStateChangedEvent. Each callback goes through the explicit
 * interface method, which raises the event, contains any subscriber exception and then reports
 * true. m_isSubscribed gates a one-time Subscribe on the first added handler. SetCleanupFunction
 * sets the same flag while storing the cleanup pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NativeWrapper.Interop;
using NorveVia.Platform.NativeInterop.Internal;
using NorveVia.SharedTypes.Internal;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class AntiTrackingStateEvents : IAntiTrackingStateEvents
    {
        public delegate void OnAntiTrackingStateChangedHandler (AntitrackingState state);

        private OnAntiTrackingStateChangedHandler? m_OnAntiTrackingStateChangedHandler;

        public event OnAntiTrackingStateChangedHandler OnAntiTrackingStateChangedEvent
        {
            add
            {
                m_OnAntiTrackingStateChangedHandler += value;
                // Only the thread that moves the flag from 0 to 1 calls Subscribe, so two first
                // adds racing each other still subscribe once.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                m_OnAntiTrackingStateChangedHandler -= value;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnAntiTrackingStateChangedEvent(AntitrackingState state)
        {
            var handler = m_OnAntiTrackingStateChangedHandler;
            if (handler != null) handler(state);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IAntiTrackingStateEvents.OnAntiTrackingStateChanged(AntitrackingState state)
        {
            try
            {
                raise_OnAntiTrackingStateChangedEvent(state);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }

        private unsafe CleanupFunctor* m_cleanupFunction;
        private int m_isSubscribed;

        /// <summary>
        /// The constructor is internal, so only code in this assembly creates instances; each
        /// starts with no cleanup pointer and the flag at unsubscribed.
        /// </summary>
        internal unsafe AntiTrackingStateEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        protected virtual void Subscribe()
        {
        }

        private void Destruct()
        {
            Cleanup();
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) Cleanup();
            else Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object once it has been disposed
            // explicitly.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Every call here throws; the method is virtual so a derived type can answer differently.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }
    }
}
