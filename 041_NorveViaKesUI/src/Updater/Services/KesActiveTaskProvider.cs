/*
 * Gathers in-progress scan tasks and running updater tasks into report groups, and passes on
 * list-change notifications from both sources as one ActiveTaskListChanged event. The constructor
 * subscribes to the scan task manager and the updater service, and either source's change fires
 * the shared event with its original sender and arguments. GetScanGroups and GetUpdaterGroups are
 * lazy iterators. Nothing in them runs, not even tracing or the scan-task query, until a caller
 * enumerates them, and each enumeration queries the sources again.
 */
namespace NorveVia.Kes.UI.Updater.Services
{
    using NorveVia.Kis.UI.Reporting.ViewModel.NewReports.ActiveTaskProvider;
    using NorveVia.Kis.UI.Services.Scan;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Reports.Model.Common;
    using NorveVia.UI.Platform.Reports.Model.Scan.Group;
    using NorveVia.UI.Platform.Reports.Model.Updater.Group;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents an active task provider for KES platform that returns task groups.
    /// </summary>
    public class KesActiveTaskProvider : IActiveTaskProvider
    {
        /// <summary>
        /// One static tracer in the "Reporting" category, shared by the instance methods and the
        /// static trace helpers.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Reporting");

        private readonly IPlatformScanTaskManager _scanTaskManager;
        private readonly IUpdaterService _updaterService;

        /// <summary>
        /// Initializes a new instance of the <see cref="KesActiveTaskProvider"/> class.
        /// </summary>
        public KesActiveTaskProvider(
            IPlatformScanTaskManager scanTaskManager,
            IUpdaterService updaterService)
        {
            Guard.ArgumentIsNotNull(scanTaskManager, nameof(scanTaskManager));
            Guard.ArgumentIsNotNull(updaterService, nameof(updaterService));

            this._scanTaskManager = scanTaskManager;
            this._updaterService = updaterService;

            // Both sources keep a reference to this provider through these handlers for as long as
            // they stay subscribed.
            this._scanTaskManager.ScanTaskListChanged += this.OnScanTaskListChanged;
            this._updaterService.TaskListChanged += this.OnTaskListChanged;
        }

        /// <inheritdoc />
        public event EventHandler ActiveTaskListChanged;

        /// <inheritdoc />
        public IEnumerable<IScanGroup> GetScanGroups()
        {
            Tracer.TraceInformation("GetScanGroups in >>>");
            // Every enumeration passes recreateAllGroups: true, so the manager is asked to rebuild
            // its groups each time the report is read.
            foreach (var task in this._scanTaskManager.GetAllScanTasks(recreateAllGroups: true))
            {
                // A task with IsRunning false and WasStarted true, and with completed, failed and
                // interrupted all false, still counts as started. A task that is not running and
                // has any of those three flags set is left out.
                var wasStarted = task.IsRunning || (task.WasStarted && !task.IsCompleted && !task.IsFailed && !task.IsInterrupted);
                TraceTask(task, wasStarted);

                if (wasStarted)
                {
                    yield return new KisActiveScanGroup(task);
                }
            }

            Tracer.TraceInformation("GetScanGroups ---");

            // Custom tasks are yielded without the started check. The explicitly typed loop
            // variable casts each element to LiveScanTask, so an element of another type throws
            // InvalidCastException.
            foreach (LiveScanTask task in this._scanTaskManager.GetCustomScanTasks())
            {
                ((LiveScanTask)task).RefreshStatistics();
                // Passes null because no started decision was made for custom tasks, so the trace
                // shows an empty wasStarted.
                TraceTask(task, null);
                yield return new KisActiveScanGroup(task);
            }

            Tracer.TraceInformation("GetScanGroups out <<<");
        }

        /// <inheritdoc />
        public IEnumerable<IUpdaterGroup> GetUpdaterGroups()
        {
            // GetAllTasks returns a copy taken under the service's lock, so profiles added or
            // deleted during this loop do not change it.
            foreach (var updaterTask in this._updaterService.GetAllTasks())
            {
                TraceUpdateTask(updaterTask);

                // Every task is traced first, but only running ones become groups.
                if (updaterTask.IsRunning)
                {
                    yield return new ActiveUpdaterGroup(updaterTask);
                }
            }
        }

        private void OnScanTaskListChanged(object sender, EventArgs e)
        {
            Tracer.TraceInformation("OnScanTaskListChanged");
            // The sender is forwarded unchanged, so subscribers see the source that raised the
            // change and not this provider.
            this.ActiveTaskListChanged?.Invoke(sender, e);
        }

        private void OnTaskListChanged(object sender, EventArgs e)
        {
            this.ActiveTaskListChanged?.Invoke(sender, e);
        }

        protected static void TraceUpdateTask(KesUpdaterTask task)
        {
            // A nonzero SetProfileStateErrorCode is logged as the error state.
            Tracer.TraceInformation($"Updater Task ProfileName: {task.ProfileNativeName} Description: {task.Description} IsGroupTask: {task.IsGroupTask} IsRunning: {task.IsRunning} IsRollback: {task.IsRollbackTask} IsErrorState: {task.SetProfileStateErrorCode != 0}");
        }

        protected static void TraceTask(LiveScanTask task, bool? wasStarted)
        {
            Tracer.TraceInformation($"GetScanGroups ProfileState={task.ProfileState} wasStarted={wasStarted} IsRunning={task.IsRunning} WasStarted={task.WasStarted} IsCompleted={task.IsCompleted} IsFailed={task.IsFailed} CompletionPercent={task.CompletionPercent} IsInterrupted={task.IsInterrupted} PausedTime={task.PausedTime} TaskId={task.TaskId} TaskName={task.TaskName} TaskDescription={task.Description} IsGroup={task.IsGroupTask} '{task}'");
        }
    }
}
