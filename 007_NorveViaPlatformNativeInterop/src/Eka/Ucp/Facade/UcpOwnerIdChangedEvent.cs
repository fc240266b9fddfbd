namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    // The event sink that UcpOwnerIdChangedEventSubscription derives from (its file names it as base and declares none), written from
    // IUcpOwnerIdChangedEvent and its callers in the way of RegisterPartnerLicenseEvent2: each native callback raises its event.
    public partial class UcpOwnerIdChangedEvent : IUcpOwnerIdChangedEvent
    {
        unsafe internal UcpOwnerIdChangedEvent()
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

        public delegate void OnUcpOwnerIdChangedHandler(string myAccountId);

        public event OnUcpOwnerIdChangedHandler OnUcpOwnerIdChangedEvent { add { lock (this) { m_OnUcpOwnerIdChangedHandler = (OnUcpOwnerIdChangedHandler)System.Delegate.Combine(m_OnUcpOwnerIdChangedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnUcpOwnerIdChangedHandler = (OnUcpOwnerIdChangedHandler)System.Delegate.Remove(m_OnUcpOwnerIdChangedHandler, value); } } }

        [System.Runtime.CompilerServices.SpecialName] public void raise_OnUcpOwnerIdChangedEvent(string myAccountId)
        {
            OnUcpOwnerIdChangedHandler eventHandler = m_OnUcpOwnerIdChangedHandler;
            if (eventHandler != null) eventHandler(myAccountId);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IUcpOwnerIdChangedEvent.OnUcpOwnerIdChanged(string myAccountId)
        {
            try
            {
                raise_OnUcpOwnerIdChangedEvent(myAccountId);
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

        ~UcpOwnerIdChangedEvent()
        {
            Dispose(false);
        }

        private OnUcpOwnerIdChangedHandler m_OnUcpOwnerIdChangedHandler;

        unsafe private CleanupFunctor* m_cleanupFunction;

        private System.Int32 m_isSubscribed;
    }
}
