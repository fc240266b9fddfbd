// The account-info change sink and its subscription, which the interop's factory creates for id 719336652
// (Eka/evvivo.platform.nativeinterop.cs) and 010/013 take from the container. The sink is written from
// IUcpAccountInfoChangedEvent in the way of Ucp.Facade.UcpAccountStatusEvent: the native callback raises the event.
// Stand-in for the native side: attaching the subscription to its source is the native product's (a host that
// can't be had), so the subscription is only built here.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class UcpAccountInfoChangedEvent : IUcpAccountInfoChangedEvent
    {
        unsafe internal UcpAccountInfoChangedEvent()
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

        /// <summary>
        /// The handler receives the new account profile only.
        /// </summary>
        public delegate void OnAccountInfoChangedHandler(AccountProfileInfo newInfo);

        public event OnAccountInfoChangedHandler OnAccountInfoChangedEvent { add { lock (this) { m_OnAccountInfoChangedHandler = (OnAccountInfoChangedHandler)System.Delegate.Combine(m_OnAccountInfoChangedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnAccountInfoChangedHandler = (OnAccountInfoChangedHandler)System.Delegate.Remove(m_OnAccountInfoChangedHandler, value); } } }

        [System.Runtime.CompilerServices.SpecialName] public void raise_OnAccountInfoChangedEvent(AccountProfileInfo newInfo)
        {
            OnAccountInfoChangedHandler eventHandler = m_OnAccountInfoChangedHandler;
            if (eventHandler != null) eventHandler(newInfo);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IUcpAccountInfoChangedEvent.OnAccountInfoChanged(AccountProfileInfo newInfo)
        {
            try
            {
                raise_OnAccountInfoChangedEvent(newInfo);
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

        ~UcpAccountInfoChangedEvent()
        {
            Dispose(false);
        }

        private OnAccountInfoChangedHandler m_OnAccountInfoChangedHandler;

        unsafe private CleanupFunctor* m_cleanupFunction;

        private System.Int32 m_isSubscribed;
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 719336652u)]
    public sealed partial class UcpAccountInfoChangedEventSubscription : UcpAccountInfoChangedEvent
    {
        unsafe internal UcpAccountInfoChangedEventSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
