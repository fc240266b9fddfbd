// The sink of the password manager's change notifications (IZalsalioDataShareUpdateEvents), written after the
// interop's other event sinks: each notification raises its event; handler exceptions go to the shared policy.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class ZalsalioDataShareUpdateEvents : IZalsalioDataShareUpdateEvents
    {
        /// <summary>
        /// Starts unsubscribed, so the first handler added to any event triggers Subscribe.
        /// </summary>
        unsafe internal ZalsalioDataShareUpdateEvents()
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

        public delegate void OnZalsalioStatisticUpdatedHandler();

        public event OnZalsalioStatisticUpdatedHandler OnZalsalioStatisticUpdatedEvent { add { lock (this) { m_OnZalsalioStatisticUpdatedHandler = (OnZalsalioStatisticUpdatedHandler)System.Delegate.Combine(m_OnZalsalioStatisticUpdatedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnZalsalioStatisticUpdatedHandler = (OnZalsalioStatisticUpdatedHandler)System.Delegate.Remove(m_OnZalsalioStatisticUpdatedHandler, value); } } }

        [System.Runtime.CompilerServices.SpecialName] public void raise_OnZalsalioStatisticUpdatedEvent()
        {
            OnZalsalioStatisticUpdatedHandler eventHandler = m_OnZalsalioStatisticUpdatedHandler;
            if (eventHandler != null) eventHandler();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IZalsalioDataShareUpdateEvents.OnZalsalioStatisticUpdated()
        {
            try
            {
                raise_OnZalsalioStatisticUpdatedEvent();
            }
            catch (System.Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }
        public delegate void OnZalsalioBrowserExtensionsUpdatedHandler();

        public event OnZalsalioBrowserExtensionsUpdatedHandler OnZalsalioBrowserExtensionsUpdatedEvent { add { lock (this) { m_OnZalsalioBrowserExtensionsUpdatedHandler = (OnZalsalioBrowserExtensionsUpdatedHandler)System.Delegate.Combine(m_OnZalsalioBrowserExtensionsUpdatedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnZalsalioBrowserExtensionsUpdatedHandler = (OnZalsalioBrowserExtensionsUpdatedHandler)System.Delegate.Remove(m_OnZalsalioBrowserExtensionsUpdatedHandler, value); } } }

        [System.Runtime.CompilerServices.SpecialName] public void raise_OnZalsalioBrowserExtensionsUpdatedEvent()
        {
            OnZalsalioBrowserExtensionsUpdatedHandler eventHandler = m_OnZalsalioBrowserExtensionsUpdatedHandler;
            if (eventHandler != null) eventHandler();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IZalsalioDataShareUpdateEvents.OnZalsalioBrowserExtensionsUpdated()
        {
            try
            {
                raise_OnZalsalioBrowserExtensionsUpdatedEvent();
            }
            catch (System.Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }
        public delegate void OnZalsalioPromotionUpdatedHandler();

        public event OnZalsalioPromotionUpdatedHandler OnZalsalioPromotionUpdatedEvent { add { lock (this) { m_OnZalsalioPromotionUpdatedHandler = (OnZalsalioPromotionUpdatedHandler)System.Delegate.Combine(m_OnZalsalioPromotionUpdatedHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnZalsalioPromotionUpdatedHandler = (OnZalsalioPromotionUpdatedHandler)System.Delegate.Remove(m_OnZalsalioPromotionUpdatedHandler, value); } } }

        [System.Runtime.CompilerServices.SpecialName] public void raise_OnZalsalioPromotionUpdatedEvent()
        {
            OnZalsalioPromotionUpdatedHandler eventHandler = m_OnZalsalioPromotionUpdatedHandler;
            if (eventHandler != null) eventHandler();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IZalsalioDataShareUpdateEvents.OnZalsalioPromotionUpdated()
        {
            try
            {
                raise_OnZalsalioPromotionUpdatedEvent();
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

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing)
        {
            Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        ~ZalsalioDataShareUpdateEvents()
        {
            Dispose(false);
        }

        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it.
        /// </summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }

        private OnZalsalioStatisticUpdatedHandler m_OnZalsalioStatisticUpdatedHandler;

        private OnZalsalioBrowserExtensionsUpdatedHandler m_OnZalsalioBrowserExtensionsUpdatedHandler;

        private OnZalsalioPromotionUpdatedHandler m_OnZalsalioPromotionUpdatedHandler;

        unsafe private CleanupFunctor* m_cleanupFunction;

        private System.Int32 m_isSubscribed;
    }
}
