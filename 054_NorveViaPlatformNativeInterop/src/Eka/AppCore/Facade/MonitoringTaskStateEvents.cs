namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop;
    using eka.types;
    using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;

    /// <summary>
    /// Events interface for M_MONITORING_SOLUTION_TASK_STATE_EVENTS
    /// </summary>
    public partial class MonitoringTaskStateEvents : IMonitoringTaskStateEvents
    {
        /// <summary>
        /// Multicast delegate holding every subscriber; null while nobody is subscribed.
        /// </summary>
        private OnTaskStateChangedHandler m_OnTaskStateChangedHandler;

        private unsafe eka.types.CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// Subscription flag kept as an int so Interlocked.CompareExchange can test and set it in
        /// one step: 0 means not yet subscribed, 1 means subscribed.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe MonitoringTaskStateEvents()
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
            // Setting the flag here means a later add on the event will not call Subscribe again
            // for this instance.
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
        /// Event OnTaskStateChanged.
        /// Common signal for scheduler and monitor services about task state change e.g. scan task was started manually by user, scheduler start scan task or scan task has been completed (failed, finished, canceled) - its state changed.
        /// Raised when OnTaskStateChanged of interface M_MONITORING_SOLUTION_TASK_STATE_EVENTS is received.
        /// </summary>
        public delegate void OnTaskStateChangedHandler(string taskName, TaskExecutionState previousState, TaskExecutionState currentState, uint initiator, IList<byte> initiatorPrincipalId);
        
        /// <summary>
        /// Event OnTaskStateChanged.
        /// </summary>
        public event OnTaskStateChangedHandler OnTaskStateChangedEvent
        {
            add
            {
                lock (this) { this.m_OnTaskStateChangedHandler += value; }
                // Only the first add that moves the flag from 0 to 1 calls Subscribe, so
                // concurrent adds subscribe at most once; remove never resets the flag.
                if (System.Threading.Interlocked.CompareExchange(ref this.m_isSubscribed, 1, 0) == 0)
                {
                    this.Subscribe();
                }
            }

            remove
            {
                lock (this) { this.m_OnTaskStateChangedHandler -= value; }
            }
        }

        /// <summary>
        /// Raising method for event OnTaskStateChanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void raise_OnTaskStateChangedEvent(string taskName, TaskExecutionState previousState, TaskExecutionState currentState, uint initiator, IList<byte> initiatorPrincipalId)
        {
            // Reading the field into a local first keeps a concurrent remove from turning it null
            // between the check and the call.
            OnTaskStateChangedHandler handler = this.m_OnTaskStateChangedHandler;
            if (handler != null)
            {
                handler(taskName, previousState, currentState, initiator, initiatorPrincipalId);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IMonitoringTaskStateEvents.OnTaskStateChanged(string taskName, TaskExecutionState previousState, TaskExecutionState currentState, uint initiator, IList<byte> initiatorPrincipalId)
        {
            // Subscriber exceptions are caught here so they never propagate back to the native
            // caller; the exception policy decides what happens to them.
            try {
                this.raise_OnTaskStateChangedEvent(taskName, previousState, currentState, initiator, initiatorPrincipalId);
            }
            catch (System.Exception e) {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }


            // Returns true even when a handler threw.
            return true;
        }

        /// <summary>
        /// Empty in this class; the first add on the event calls it.
        /// </summary>
        protected virtual void Subscribe()
        {
        }

        private void Destroy() {
            this.ReleaseNativeResources();
        }

        /// <summary>
        /// Both branches release the same native resources; disposing only changes the early
        /// return.
        /// </summary>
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
            // Done after release, so the finalizer does not run cleanup a second time.
            GC.SuppressFinalize(this);
        }
    }
}
