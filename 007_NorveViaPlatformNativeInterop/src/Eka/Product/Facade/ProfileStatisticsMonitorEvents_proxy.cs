/*
 * Surfaces the native OnStatisticsChanged callback, which carries a profile name plus an EkaStruct
 * of statistics, as a .NET event. The interface method calls raise_OnStatisticsChangedEvent, which
 * invokes the stored delegate if there is one. Handler exceptions go to
 * NativeInteropExceptionPolicy, and the callback returns true. The first added handler triggers
 * the virtual Subscribe through m_isSubscribed, and Dispose or the finalizer runs FinalizeInstance
 * through DestroyInstance.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    public partial class ProfileStatisticsMonitorEvents : IProfileStatisticsMonitorEvents
    {
        private OnStatisticsChangedHandler m_OnStatisticsChangedHandler;
        private unsafe CleanupFunctor* m_cleanupFunction;
        private int m_isSubscribed;

        public delegate void OnStatisticsChangedHandler(string profileName, EkaStruct statistics);

        internal unsafe ProfileStatisticsMonitorEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // After this call m_isSubscribed is 1, so adding handlers never calls Subscribe.
            m_isSubscribed = 1;
        }

        public virtual unsafe T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event OnStatisticsChangedHandler OnStatisticsChangedEvent
        {
            add
            {
                lock (this) { m_OnStatisticsChangedHandler += value; }
                // CompareExchange returns the previous value. Only a return of 0 means this add
                // made the switch and so calls Subscribe.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                lock (this) { m_OnStatisticsChangedHandler -= value; }
                System.GC.KeepAlive(this);
            }
        }

        public void raise_OnStatisticsChangedEvent(string profileName, EkaStruct statistics)
        {
            // A local copy guards against a concurrent remove nulling the field between the check
            // and the call.
            var handler = m_OnStatisticsChangedHandler;
            if (handler != null)
            {
                handler(profileName, statistics);
            }
            System.GC.KeepAlive(this);
        }

        bool IProfileStatisticsMonitorEvents.OnStatisticsChanged(string profileName, EkaStruct statistics)
        {
            try
            {
                // If a handler throws, the remaining handlers in the delegate list are skipped and
                // the exception is caught below.
                raise_OnStatisticsChangedEvent(profileName, statistics);
            }
            catch (System.Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            System.GC.KeepAlive(this);
            return true;
        }

        protected virtual unsafe void Subscribe()
        {
        }

        private void DestroyInstance()
        {
            FinalizeInstance();
        }

        ~ProfileStatisticsMonitorEvents()
        {
            Dispose(false);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                DestroyInstance();
            }
            else
            {
                DestroyInstance();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Skips the finalizer after explicit disposal.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
