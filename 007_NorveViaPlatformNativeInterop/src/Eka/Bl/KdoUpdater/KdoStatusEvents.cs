/*
 * Turns the two native callbacks of IKdoStatusEvents into managed events: a feature-status change
 * with no data, and a port-status change carrying a KdoPortStatus. Each event has its own handler
 * field, updated under lock(this). Both events share m_isSubscribed, so the empty virtual
 * Subscribe hook runs on the first add to either one. Each callback raises its event, hands
 * handler exceptions to NativeInteropExceptionPolicy and reports true; Dispose and the finalizer
 * both end in Cleanup.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater
{
    public partial class KdoStatusEvents : IKdoStatusEvents
    {
        unsafe internal KdoStatusEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Setting the flag to 1 along with storing the functor means any event add after this call
        /// leaves Subscribe uncalled.
        /// </summary>
        unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }
        
        public delegate void OnFeatureStatusChangedHandler();
            
        /// <summary>
        /// One flag is shared by both events, so Subscribe runs once for whichever event gets a
        /// handler first.
        /// </summary>
        public event OnFeatureStatusChangedHandler OnFeatureStatusChangedEvent { add { lock (this) { m_OnFeatureStatusChangedHandler = (OnFeatureStatusChangedHandler)System.Delegate.Combine(m_OnFeatureStatusChangedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnFeatureStatusChangedHandler = (OnFeatureStatusChangedHandler)System.Delegate.Remove(m_OnFeatureStatusChangedHandler, value); } } }
        
        [System.Runtime.CompilerServices.SpecialName] public void raise_OnFeatureStatusChangedEvent()
        {
            // One read of the field into a local keeps the null test and the call on the same
            // delegate, even if a remove runs meanwhile.
            OnFeatureStatusChangedHandler eventHandler = m_OnFeatureStatusChangedHandler;
            if (eventHandler != null) eventHandler();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IKdoStatusEvents.OnFeatureStatusChanged()
        {
            try
            {
                raise_OnFeatureStatusChangedEvent();
            }
            catch (System.Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }
        
        public delegate void OnPortStatusChangedHandler(KdoPortStatus status);
            
        /// <summary>
        /// Example: adding a port handler first moves the flag from 0 to 1 and calls Subscribe.
        /// Adding a feature handler later finds 1 and only combines its delegate. Removing every
        /// handler leaves the flag at 1, so Subscribe is not called again.
        /// </summary>
        public event OnPortStatusChangedHandler OnPortStatusChangedEvent { add { lock (this) { m_OnPortStatusChangedHandler = (OnPortStatusChangedHandler)System.Delegate.Combine(m_OnPortStatusChangedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnPortStatusChangedHandler = (OnPortStatusChangedHandler)System.Delegate.Remove(m_OnPortStatusChangedHandler, value); } } }
        
        [System.Runtime.CompilerServices.SpecialName] public void raise_OnPortStatusChangedEvent(KdoPortStatus status)
        {
            OnPortStatusChangedHandler eventHandler = m_OnPortStatusChangedHandler;
            if (eventHandler != null) eventHandler(status);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IKdoStatusEvents.OnPortStatusChanged(NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.KdoPortStatus status)
        {
            try
            {
                raise_OnPortStatusChangedEvent(status);
            }
            catch (System.Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            // The status reaches the handlers unchanged, and true is returned even when a handler
            // threw.
            return true;
        }
        
        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// The disposing flag is not consulted, so the explicit and finalizer paths do the same
        /// Cleanup.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing)
        {
            Cleanup();
        }

        /// <summary>
        /// SuppressFinalize runs only after Dispose(true) returns, so the finalizer does not
        /// dispose an already disposed object again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        ~KdoStatusEvents()
        {
            Dispose(false);
        }

        private KdoStatusEvents.OnFeatureStatusChangedHandler m_OnFeatureStatusChangedHandler;
        
        private KdoStatusEvents.OnPortStatusChangedHandler m_OnPortStatusChangedHandler;
        
        unsafe private CleanupFunctor* m_cleanupFunction;
        
        private System.Int32 m_isSubscribed;
    }
}
