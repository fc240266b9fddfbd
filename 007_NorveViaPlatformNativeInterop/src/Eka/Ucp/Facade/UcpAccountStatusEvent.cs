namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    // The event sink that UcpAccountStatusEventSubscription derives from (its file names it as base and declares none), written from
    // IUcpAccountStatusEvent and its callers in the way of RegisterPartnerLicenseEvent2: each native callback raises its event.
    public partial class UcpAccountStatusEvent : IUcpAccountStatusEvent
    {
        unsafe internal UcpAccountStatusEvent()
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

        public delegate void OnAccountStatusChangedHandler(bool isActivated, System.DateTime expiryDate);

        public event OnAccountStatusChangedHandler OnAccountStatusChangedEvent { add { lock (this) { m_OnAccountStatusChangedHandler = (OnAccountStatusChangedHandler)System.Delegate.Combine(m_OnAccountStatusChangedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnAccountStatusChangedHandler = (OnAccountStatusChangedHandler)System.Delegate.Remove(m_OnAccountStatusChangedHandler, value); } } }

        [System.Runtime.CompilerServices.SpecialName] public void raise_OnAccountStatusChangedEvent(bool isActivated, System.DateTime expiryDate)
        {
            OnAccountStatusChangedHandler eventHandler = m_OnAccountStatusChangedHandler;
            if (eventHandler != null) eventHandler(isActivated, expiryDate);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IUcpAccountStatusEvent.OnAccountStatusChanged([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isActivated, System.DateTime expiryDate)
        {
            try
            {
                raise_OnAccountStatusChangedEvent(isActivated, expiryDate);
            }
            catch (System.Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }

        public delegate void OnAccountCreationFailedHandler(int errorCode);

        public event OnAccountCreationFailedHandler OnAccountCreationFailedEvent { add { lock (this) { m_OnAccountCreationFailedHandler = (OnAccountCreationFailedHandler)System.Delegate.Combine(m_OnAccountCreationFailedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnAccountCreationFailedHandler = (OnAccountCreationFailedHandler)System.Delegate.Remove(m_OnAccountCreationFailedHandler, value); } } }

        [System.Runtime.CompilerServices.SpecialName] public void raise_OnAccountCreationFailedEvent(int errorCode)
        {
            OnAccountCreationFailedHandler eventHandler = m_OnAccountCreationFailedHandler;
            if (eventHandler != null) eventHandler(errorCode);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IUcpAccountStatusEvent.OnAccountCreationFailed(int errorCode)
        {
            try
            {
                raise_OnAccountCreationFailedEvent(errorCode);
            }
            catch (System.Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }

        public delegate void OnRegistrationFailedHandler(int errorCode);

        public event OnRegistrationFailedHandler OnRegistrationFailedEvent { add { lock (this) { m_OnRegistrationFailedHandler = (OnRegistrationFailedHandler)System.Delegate.Combine(m_OnRegistrationFailedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnRegistrationFailedHandler = (OnRegistrationFailedHandler)System.Delegate.Remove(m_OnRegistrationFailedHandler, value); } } }

        [System.Runtime.CompilerServices.SpecialName] public void raise_OnRegistrationFailedEvent(int errorCode)
        {
            OnRegistrationFailedHandler eventHandler = m_OnRegistrationFailedHandler;
            if (eventHandler != null) eventHandler(errorCode);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IUcpAccountStatusEvent.OnRegistrationFailed(int errorCode)
        {
            try
            {
                raise_OnRegistrationFailedEvent(errorCode);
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

        ~UcpAccountStatusEvent()
        {
            Dispose(false);
        }

        private OnAccountStatusChangedHandler m_OnAccountStatusChangedHandler;

        private OnAccountCreationFailedHandler m_OnAccountCreationFailedHandler;

        private OnRegistrationFailedHandler m_OnRegistrationFailedHandler;

        unsafe private CleanupFunctor* m_cleanupFunction;

        private System.Int32 m_isSubscribed;
    }
}
