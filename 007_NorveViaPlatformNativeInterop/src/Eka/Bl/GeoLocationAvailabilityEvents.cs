/*
 * Receives the native OnChanged notification through IGeoLocationAvailabilityEvents and re-raises
 * it as the managed OnChangedEvent. The first handler added moves m_isSubscribed from 0 to 1 and
 * calls the virtual Subscribe hook, unless SetCleanupFunction has already set the flag. Dispose
 * ends in Cleanup whether it is called explicitly or from the finalizer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class GeoLocationAvailabilityEvents : IGeoLocationAvailabilityEvents
    {
        unsafe internal GeoLocationAvailabilityEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Because the flag is set here as well, an event add after this call finds 1 and skips
        /// Subscribe.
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
        
        public delegate void OnChangedHandler();
            
        /// <summary>
        /// Compare-exchange lets Subscribe run at most once even under concurrent adds.
        /// </summary>
        public event OnChangedHandler OnChangedEvent { add { lock (this) { m_OnChangedHandler = (OnChangedHandler)System.Delegate.Combine(m_OnChangedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnChangedHandler = (OnChangedHandler)System.Delegate.Remove(m_OnChangedHandler, value); } } }
        
        [System.Runtime.CompilerServices.SpecialName] public void raise_OnChangedEvent()
        {
            // Copying the field to a local first means the null test and the call use the same
            // delegate, even if another thread removes a handler in between.
            OnChangedHandler eventHandler = m_OnChangedHandler;
            if (eventHandler != null) eventHandler();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IGeoLocationAvailabilityEvents.OnChanged()
        {
            try
            {
                raise_OnChangedEvent();
            }
            catch (System.Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            // True comes back on both paths. A handler exception goes to
            // NativeInteropExceptionPolicy rather than to the native caller, and it also stops any
            // later handlers in the multicast list from running.
            return true;
        }
        
        protected virtual void Subscribe()
        {
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing)
        {
            Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        ~GeoLocationAvailabilityEvents()
        {
            Dispose(false);
        }

        private GeoLocationAvailabilityEvents.OnChangedHandler m_OnChangedHandler;
        
        unsafe private CleanupFunctor* m_cleanupFunction;
        
        private System.Int32 m_isSubscribed;
    }
}
