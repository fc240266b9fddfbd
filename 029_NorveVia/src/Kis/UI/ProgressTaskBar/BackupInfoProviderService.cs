/*
 * Combines all active backup tasks and any running restore task into one completion fraction for
 * the progress task bar. Construction, backup task-list changes and each one-second timer tick all
 * request a recalculation through a throttled deferred action. UpdateTaskList then averages the
 * active tasks' completion and records whether any task is active. It switches to the UI thread to
 * start or stop the timer and raise ProgressStateChanged. Idle start and stop also re-evaluate the
 * timer, so periodic polling runs only while the device is not idle and a task is active. IsActive
 * exposes that timer state.
 */
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Framework.Threading.Timers;
using System;
using System.Linq;

namespace NorveVia.Kis.UI.ProgressTaskBar
{
    public sealed partial class BackupInfoProviderService : IProgressInfoProvider, IBackupInfoProviderService
    {
        /// <summary>
        /// Starts with an empty handler, so the event can be raised without a null check when
        /// nobody has subscribed.
        /// </summary>
        public event EventHandler ProgressStateChanged = EmptyDelegate.For<EventHandler>();

        public BackupInfoProviderService(ProductEvents productEvents, BackupTaskProvider backupTaskProvider, 
            RestoreTaskProvider restoreTaskProvider, IdleStateProvider idleStateProvider)
        {
            Tracer = ComponentTracer.Get("Backup", this, false);

            _backupTaskProvider = Guard.EnsureArgumentIsNotNull(backupTaskProvider, nameof(backupTaskProvider));
            _restoreTaskProvider = Guard.EnsureArgumentIsNotNull(restoreTaskProvider, nameof(restoreTaskProvider));
            _productEvents = Guard.EnsureArgumentIsNotNull(productEvents, nameof(productEvents));
            _idleStateProvider = Guard.EnsureArgumentIsNotNull(idleStateProvider, nameof(idleStateProvider));

            _productEvents.ProfileStateChanged += OnProfileStateChanged;

            // Every update request goes through this throttler, so bursts of list changes and
            // timer ticks lead to UpdateTaskList runs instead of each running it directly.
            _updateThrottler = DeferredActionFactory
                .CreateThrottlerOnTp(UpdateTaskList);
            _progressBarTimer = TimerFactory
                .CreateOnTp(UpdateTaskListAsync, TimeSpan.FromSeconds(TickDelayInSeconds));

            _backupTaskProvider.BackupTaskListChanged += (_, _) => UpdateTaskListAsync();
            // Computes an initial value so the progress and timer state reflect tasks that already
            // exist at startup.
            UpdateTaskListAsync();

            idleStateProvider.IdleStarted += (_, _) => UpdateProgressBarTimerState();
            idleStateProvider.IdleStopped += (_, _) => UpdateProgressBarTimerState();
        }

        public double CompletionPercent { get; private set; }

        public bool IsActive => _progressBarTimer.IsRunning;

        private void UpdateTaskListAsync()
        {
            _updateThrottler.Execute();
        }

        private void UpdateTaskList()
        {
            var tasks = _backupTaskProvider.Filters.AvailableTasks().AsEnumerable();

            RestoreTask restoreTask = _restoreTaskProvider.GetRunningRestoreTask();

            if (restoreTask is not null)
                tasks = tasks.Concat([restoreTask]);

            var activeTasks = tasks.Where(t => t.IsActive).ToList();

            _hasActiveTask = activeTasks.Count > 0;
            // Completion is a percentage, so it is scaled to a fraction; for example, two active
            // tasks at 40 and 80 give (0.4 + 0.8) / 2 = 0.6, and no active tasks give 0.
            CompletionPercent = _hasActiveTask ? activeTasks.Average(item => item.Completion * 0.01) : 0;

            Tracer.TraceInformation($"{nameof(UpdateTaskList)} done. Active tasks count: {activeTasks.Count}");

            // The timer and the event are handled on the UI thread, even though this method runs
            // from the thread pool.
            Executers.InUiSync(UpdateProgressBarTimerState);
        }

        private void UpdateProgressBarTimerState()
        {
            // For example, an active task while the device is idle stops the timer, and the timer
            // restarts when IdleStopped re-evaluates this condition.
            bool isDeviceActive = !_idleStateProvider.IsIdle && _hasActiveTask;
            _progressBarTimer.Set(isDeviceActive);
            // Raised on every evaluation, even when the timer state did not change.
            ProgressStateChanged(this, EventArgs.Empty);
        }

        private ComponentTracer Tracer { get; }

        /// <summary>
        /// Written by UpdateTaskList and read by UpdateProgressBarTimerState on the UI thread.
        /// </summary>
        private bool _hasActiveTask = false;

        private const double TickDelayInSeconds = 1;

        private readonly BackupTaskProvider _backupTaskProvider;
        private readonly RestoreTaskProvider _restoreTaskProvider;
        private readonly IdleStateProvider _idleStateProvider;
        private readonly ProductEvents _productEvents;
        private readonly ITimer _progressBarTimer;
        private readonly IDeferredAction _updateThrottler;
    }
}
