namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    // The event sink that UcpConnectionStatusEventSubscription derives from (its file names it as base and declares none), written from
    // IUcpConnectionStatusEvent and its callers in the way of RegisterPartnerLicenseEvent2: each native callback raises its event.
    public partial class UcpConnectionStatusEvent : IUcpConnectionStatusEvent
    {
        unsafe internal UcpConnectionStatusEvent()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public delegate void OnConnectionStatusChangedHandler(ConnectionStatus status);

        public event OnConnectionStatusChangedHandler OnConnectionStatusChangedEvent { add { lock (this) { m_OnConnectionStatusChangedHandler = (OnConnectionStatusChangedHandler)System.Delegate.Combine(m_OnConnectionStatusChangedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnConnectionStatusChangedHandler = (OnConnectionStatusChangedHandler)System.Delegate.Remove(m_OnConnectionStatusChangedHandler, value); } } }

        [System.Runtime.CompilerServices.SpecialName] public void raise_OnConnectionStatusChangedEvent(ConnectionStatus status)
        {
            OnConnectionStatusChangedHandler eventHandler = m_OnConnectionStatusChangedHandler;
            if (eventHandler != null) eventHandler(status);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IUcpConnectionStatusEvent.OnConnectionStatusChanged(ConnectionStatus status)
        {
            try
            {
                raise_OnConnectionStatusChangedEvent(status);
            }
            catch (System.Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it.
        /// </summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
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

        ~UcpConnectionStatusEvent()
        {
            Dispose(false);
        }

        private OnConnectionStatusChangedHandler m_OnConnectionStatusChangedHandler;

        unsafe private CleanupFunctor* m_cleanupFunction;

        private System.Int32 m_isSubscribed;
    }
}
