namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    /// <summary>
    /// Managed sink of the VPN client's installation-state events, written as its siblings
    /// (ZalsalioInstallationDetectionEvents): the first handler added subscribes, the native
    /// callback raises InstallationStateChangedEvent and always answers true.
    /// </summary>
    public partial class KsdeInstallationStateEvents : IKsdeInstallationStateEvents
    {
        public delegate void InstallationStateChangedHandler(KsdeInstallationState state);

        private InstallationStateChangedHandler m_InstallationStateChangedHandler;
        private int m_isSubscribed;

        internal KsdeInstallationStateEvents()
        {
        }

        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event InstallationStateChangedHandler InstallationStateChangedEvent {
            add {
                lock (this) { m_InstallationStateChangedHandler = (InstallationStateChangedHandler)System.Delegate.Combine(m_InstallationStateChangedHandler, value); }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove {
                lock (this) { m_InstallationStateChangedHandler = (InstallationStateChangedHandler)System.Delegate.Remove(m_InstallationStateChangedHandler, value); }
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IKsdeInstallationStateEvents.InstallationStateChanged(KsdeInstallationState state)
        {
            try
            {
                m_InstallationStateChangedHandler?.Invoke(state);
            }
            catch (System.Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
            }
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
}
