using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States
{
    /// <summary>
    /// Task state base.
    /// </summary>
    public abstract class TaskStateBase : BaseViewModel
    {
        /// <summary>
        /// Handle can be reached from the scan task's scheduler and from this state's own
        /// connection-status scheduler, so the flag is checked and set under a lock.
        /// </summary>
        private readonly object _sync = new object();

        protected readonly ComponentTracer _tracer;
        private bool _isHandled;
        private readonly IScanTaskBehavior _scanTaskBehavior;

        protected TaskStateBase(IScanTaskBehavior scanTaskBehavior)
        {
            _scanTaskBehavior = Guard.EnsureIsNotNull(scanTaskBehavior, nameof(scanTaskBehavior));
            var componentInfo = scanTaskBehavior.GetType().Name + " " + GetType().Name;
            _tracer = ComponentTracer.Get("TotalScan", componentInfo);
        }

        /// <summary>
        /// <see cref="ScanTaskState"/> that represents the current scan task state.
        /// </summary>
        [UsedImplicitly]
        public abstract ScanTaskState ScanState { get; }

        /// <summary>
        /// The action to execute.
        /// </summary>
        [UsedImplicitly]
        public virtual Option<Action> Action { get; } = Option.None<Action>();

        /// <inheritdoc />
        public override string ToString()
        {
            return GetType().Name;
        }

        /// <summary>
        /// Handles the specific state and set the next state.
        /// </summary>
        /// <param name="nextState">The type of the next state.</param>
        protected void Handle(Type nextState)
        {
            // Only the first call wins, such as a calculated next state racing an unregistered
            // connection status; later calls are logged and ignored.
            lock (_sync)
            {
                if (_isHandled)
                {
                    _tracer.TraceInformation("The state has handled already. No need to handle it again.");
                    return;
                }

                _isHandled = true;
                // Only queues the change on the scan task's scheduler, so the new state may not
                // yet be current when this returns.
                _scanTaskBehavior.SetState(nextState);
            }
        }
    }
}
