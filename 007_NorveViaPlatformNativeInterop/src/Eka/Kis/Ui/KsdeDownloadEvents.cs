namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    /// <summary>
    /// Managed sink of the VPN client's download progress, written as its siblings
    /// (ZalsalioDownloadEvents): the first handler added subscribes, the native callback raises
    /// ProgressChangedEvent and always answers true.
    /// </summary>
    public partial class KsdeDownloadEvents : IKsdeDownloadEvents
    {
        public delegate void ProgressChangedHandler(ulong dl, ulong total, uint eta);

        private ProgressChangedHandler m_ProgressChangedHandler;
        private int m_isSubscribed;

        internal KsdeDownloadEvents()
        {
        }

        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event ProgressChangedHandler ProgressChangedEvent {
            add {
                lock (this) { m_ProgressChangedHandler = (ProgressChangedHandler)System.Delegate.Combine(m_ProgressChangedHandler, value); }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove {
                lock (this) { m_ProgressChangedHandler = (ProgressChangedHandler)System.Delegate.Remove(m_ProgressChangedHandler, value); }
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IKsdeDownloadEvents.ProgressChanged(ulong dl, ulong total, uint eta)
        {
            try
            {
                m_ProgressChangedHandler?.Invoke(dl, total, eta);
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
