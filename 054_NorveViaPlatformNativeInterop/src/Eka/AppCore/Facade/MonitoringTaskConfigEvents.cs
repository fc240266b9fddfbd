/*
 * Receives the native OnTaskSettingsChanged callback through the explicit interface method and
 * forwards it to managed subscribers of OnTaskSettingsChangedEvent. Adding the first handler moves
 * m_isSubscribed from 0 to 1 and calls the overridable Subscribe hook. SetCleanupFunction also
 * sets the flag to 1, so later adds never reach Subscribe. Changes to the handler list are
 * serialized on m_handlerLock, but raising the event reads the delegate once without taking the
 * lock. Destroy and both Dispose paths end in ReleaseNativeResources.
 */
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop;
    using eka.types;

    /// <summary>
    /// Events interface for M_MONITORING_SOLUTION_TASK_CONFIG_EVENTS
    /// </summary>
    public partial class MonitoringTaskConfigEvents : IMonitoringTaskConfigEvents
    {
        /// <summary>
        /// Multicast delegate holding the current subscribers; it is null when there are none. It
        /// is only written inside m_handlerLock.
        /// </summary>
        private OnTaskSettingsChangedHandler m_OnTaskSettingsChangedHandler;

        private readonly object m_handlerLock = new object();

        /// <summary>
        /// Pointer to the native cleanup functor; it stays null until SetCleanupFunction stores
        /// one.
        /// </summary>
        private unsafe eka.types.CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// 0 means not yet subscribed and 1 means subscribed. It is an int so
        /// Interlocked.CompareExchange can swap it atomically.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe MonitoringTaskConfigEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Updates instance cleanup functor.
        /// </summary>
        /// <param name="cleanupFunction">Cleanup functor.</param>
        internal unsafe void SetCleanupFunction(eka.types.CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Setting the flag here means a later event add sees 1 and skips Subscribe.
            m_isSubscribed = 1;
        }
        
        /// <summary>
        /// This interface doesn't support the QueryInterface method.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }
        
        /// <summary>
        /// Event OnTaskSettingsChanged.
        /// Common signal for scheduler and monitor services about task setting modification e.g. scan schedulings are changed, thus the scan task should be notified.
        /// Raised when OnTaskSettingsChanged of interface M_MONITORING_SOLUTION_TASK_CONFIG_EVENTS is received.
        /// </summary>
        public delegate void OnTaskSettingsChangedHandler(string taskName, MonitoringTaskConfig config, IList<byte> initiatorPrincipalId);
        
        /// <summary>
        /// Event OnTaskSettingsChanged.
        /// </summary>
        public event OnTaskSettingsChangedHandler OnTaskSettingsChangedEvent
        {
            add
            {
                lock (this.m_handlerLock) { this.m_OnTaskSettingsChangedHandler += value; }
                // CompareExchange returns the old value, so only the caller that sees 0 stores 1
                // and calls Subscribe. For example, with two concurrent first adds, one gets 0 and
                // subscribes while the other gets 1. Removing handlers leaves the flag at 1.
                if (System.Threading.Interlocked.CompareExchange(ref this.m_isSubscribed, 1, 0) == 0)
                {
                    this.Subscribe();
                }
            }

            remove
            {
                lock (this.m_handlerLock) { this.m_OnTaskSettingsChangedHandler -= value; }
            }
        }

        /// <summary>
        /// Raising method for event OnTaskSettingsChanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void raise_OnTaskSettingsChangedEvent(string taskName, MonitoringTaskConfig config, IList<byte> initiatorPrincipalId)
        {
            // Copying the field into a local lets a concurrent remove that sets it to null leave
            // this call unaffected. Delegates are immutable, so the snapshot cannot change between
            // the check and the invoke.
            OnTaskSettingsChangedHandler handler = this.m_OnTaskSettingsChangedHandler;
            if (handler != null)
            {
                handler(taskName, config, initiatorPrincipalId);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IMonitoringTaskConfigEvents.OnTaskSettingsChanged(string taskName, MonitoringTaskConfig config, IList<byte> initiatorPrincipalId)
        {
            // An exception from any subscriber is handed to the interop exception policy instead
            // of propagating back to the native caller.
            try {
                this.raise_OnTaskSettingsChangedEvent(taskName, config, initiatorPrincipalId);
            }
            catch (System.Exception e) {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }


            // Returns true whether or not a handler threw; the U1 attribute marshals the bool as a
            // single byte.
            return true;
        }

        /// <summary>
        /// Called once, by the first event add that wins the flag swap; it is a no-op unless
        /// overridden.
        /// </summary>
        protected virtual void Subscribe()
        {
        }

        private void Destroy() {
            this.ReleaseNativeResources();
        }

        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                this.ReleaseNativeResources();
                return;
            }
            this.ReleaseNativeResources();
        }

        /// <summary>
        /// Releases unsafe resources referenced by this wrapper.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Stops the finalizer from running again for an object that has already been disposed.
            GC.SuppressFinalize(this);
        }
    }
}
