using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    /// Native wrapper for C++ interface TrafficEvents.
    /// </summary>
    unsafe public partial class TrafficEvents: ITrafficEvents
    {
        #region Event handlers
        /// <summary>
        /// C# delegates, representing native event handlers.
        /// User code registers these handlers, and they will be invoked when corresponding events will be raised by the native code.
        /// </summary>
        
        public delegate void OnTrafficChangedHandler(NorveVia.Platform.NativeInterop.Eka.VpnClient.RemainingTrafficInfo trafficInfo);
        private TrafficEvents.OnTrafficChangedHandler m_OnTrafficChangedHandler;
        #endregion
        #region Internals of completion mechanism
        CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// 0 until the first handler is added or a cleanup function is set, 1 afterwards. Nothing
        /// here resets it to 0.
        /// </summary>
        int m_isSubscribed;
        #endregion

        #region The interface implementation
        /// <summary>
        /// This constructor is internal so that users cannot create instances of this class.
        /// </summary>
        internal TrafficEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }
        internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Setting the flag here means adding a handler afterwards never calls Subscribe.
            m_isSubscribed = 1;
        }
        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }
        #region OnTrafficChanged

        /// <summary>
        /// OnTrafficChangedEvent: Event(Traffic changed)
        /// This event is sent when remaining traffic changed. 
        /// </summary>
        public event OnTrafficChangedHandler OnTrafficChangedEvent
        {
            add
            {
                TrafficEvents.OnTrafficChangedHandler currentHandler, updatedHandler;
                do
                {
                    currentHandler = m_OnTrafficChangedHandler;
                    updatedHandler = (TrafficEvents.OnTrafficChangedHandler)Delegate.Combine(currentHandler, value);
                } while (Interlocked.CompareExchange(ref m_OnTrafficChangedHandler, updatedHandler, currentHandler) != currentHandler);
                // The atomic 0-to-1 switch makes Subscribe run once, on the first handler added.
                // Removing handlers does not undo it.
                if (Interlocked.CompareExchange(ref m_isSubscribed,1,0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                TrafficEvents.OnTrafficChangedHandler currentHandler, updatedHandler;
                do
                {
                    currentHandler = m_OnTrafficChangedHandler;
                    updatedHandler = (TrafficEvents.OnTrafficChangedHandler)Delegate.Remove(currentHandler, value);
                } while (Interlocked.CompareExchange(ref m_OnTrafficChangedHandler, updatedHandler, currentHandler) != currentHandler);
            }
        }

        //Used from native code to raise native events in fully managed, instead of interop-assisted manner
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnTrafficChangedEvent(NorveVia.Platform.NativeInterop.Eka.VpnClient.RemainingTrafficInfo trafficInfo)
        {
            // The field is read once into a local, so a concurrent remove cannot null it between
            // the check and the call.
            TrafficEvents.OnTrafficChangedHandler tempHandler = m_OnTrafficChangedHandler;
            if (tempHandler != null)
            {
                tempHandler(trafficInfo);
            }
        }

        /// <summary>
        /// The result is marshalled as a one-byte native boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ITrafficEvents.OnTrafficChanged(NorveVia.Platform.NativeInterop.Eka.VpnClient.RemainingTrafficInfo trafficInfo)
        {
            // Handler exceptions are handed to the policy, not to the native caller. The method
            // always returns true.
            try
            {
                this.raise_OnTrafficChangedEvent(trafficInfo);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Subscribe to all events.
        /// </summary>
        protected virtual void Subscribe()
        {
        }
        ~TrafficEvents()
        {
            // Native resources are released even when the finalizer is the caller.
            Dispose(false);
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            ReleaseNativeResources();
        }
        public void Dispose()
        {
            Dispose(disposing: true);
            // Suppressing finalization prevents the native resources from being released twice.
            GC.SuppressFinalize(this);
        }
        #endregion //the interface implementation
    }// class TrafficEvents
}// namespace NorveVia.Platform.NativeInterop.Eka.Ksde
