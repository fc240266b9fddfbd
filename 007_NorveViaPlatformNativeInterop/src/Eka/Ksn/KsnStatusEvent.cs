namespace NorveVia.Platform.NativeInterop.Eka.Ksn
{
    // The event sink that IKsnStatusProvider.Subscribe returns (no file declares it), written from IKsnStatusEvent
    // and its caller (KsnInfoProvider) in the way of UcpAccountStatusEvent: each native callback raises its event.
    public partial class KsnStatusEvent : IKsnStatusEvent
    {
        unsafe internal KsnStatusEvent()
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

        public delegate void KsnAvailableHandler(bool available);

        public event KsnAvailableHandler KsnAvailableEvent { add { lock (this) { m_KsnAvailableHandler = (KsnAvailableHandler)System.Delegate.Combine(m_KsnAvailableHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_KsnAvailableHandler = (KsnAvailableHandler)System.Delegate.Remove(m_KsnAvailableHandler, value); } } }

        [System.Runtime.CompilerServices.SpecialName] public void raise_KsnAvailableEvent(bool available)
        {
            KsnAvailableHandler eventHandler = m_KsnAvailableHandler;
            if (eventHandler != null) eventHandler(available);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IKsnStatusEvent.KsnAvailable([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool available)
        {
            try
            {
                raise_KsnAvailableEvent(available);
            }
            catch (System.Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }

        public delegate void KsnStatDataChangedHandler();

        public event KsnStatDataChangedHandler KsnStatDataChangedEvent { add { lock (this) { m_KsnStatDataChangedHandler = (KsnStatDataChangedHandler)System.Delegate.Combine(m_KsnStatDataChangedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_KsnStatDataChangedHandler = (KsnStatDataChangedHandler)System.Delegate.Remove(m_KsnStatDataChangedHandler, value); } } }

        [System.Runtime.CompilerServices.SpecialName] public void raise_KsnStatDataChangedEvent()
        {
            KsnStatDataChangedHandler eventHandler = m_KsnStatDataChangedHandler;
            if (eventHandler != null) eventHandler();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IKsnStatusEvent.KsnStatDataChanged()
        {
            try
            {
                raise_KsnStatDataChangedEvent();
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

        ~KsnStatusEvent()
        {
            Dispose(false);
        }

        private KsnAvailableHandler m_KsnAvailableHandler;

        private KsnStatDataChangedHandler m_KsnStatDataChangedHandler;

        unsafe private CleanupFunctor* m_cleanupFunction;

        private System.Int32 m_isSubscribed;
    }
}
