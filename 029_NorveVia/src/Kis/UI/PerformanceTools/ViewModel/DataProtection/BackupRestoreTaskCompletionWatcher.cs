/*
 * Decides whether a completion notice is due by comparing the current backup and restore tasks
 * with a snapshot taken when the watcher was created. UpdateState returns true only when no task
 * is running, every failed or interrupted task already ended that way in the initial snapshot, and
 * at least one completed task was not completed initially. The snapshot never changes for a
 * watcher's lifetime, so callers create a new watcher to move the baseline.
 */
using System.Linq;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.DataProtection
{
    public sealed  class BackupRestoreTaskCompletionWatcher
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("Backup");

        /// <summary>
        /// Entries are matched to current tasks by TaskId through Any and All, so duplicate ids
        /// need no special handling.
        /// </summary>
        private readonly BackupRestoreTaskSnapshot[] _initialSnapshot;
        private readonly RestoreTaskProvider _restoreTaskProvider;
        private readonly BackupTaskProvider _backupTaskProvider;

        public BackupRestoreTaskCompletionWatcher(RestoreTaskProvider restoreTaskProvider, BackupTaskProvider backupTaskProvider)
        {
            _restoreTaskProvider = Guard.EnsureArgumentIsNotNull(restoreTaskProvider);
            _backupTaskProvider = Guard.EnsureArgumentIsNotNull(backupTaskProvider);
            _initialSnapshot = LoadTaskSnapshot();
            _tracer.TraceInformation($"Created task completion watcher. Initial snapshot: {TraceSnapshots(_initialSnapshot)}");
        }

        public bool UpdateState()
        {
            var newSnapshot = LoadTaskSnapshot();
            _tracer.TraceInformation($"New snapshot: {TraceSnapshots(newSnapshot)}");
            // All is true on an empty snapshot, but Any in isCompleted is false, so with no tasks
            // at all the result is false.
            var noTasksActive = newSnapshot.All(NotActive);
            // Example: a task that is failed now and was failed initially passes; one that is
            // failed now but was running initially makes this false.
            var noTasksFailed = newSnapshot.Where(Failed).All(InitialSnapshotContainsAsFailed);
            var noTasksInterrupted = newSnapshot.Where(Interrupted).All(InitialSnapshotContainsAsInterrupted);
            // A completed task whose id is absent from the initial snapshot also counts as newly
            // completed.
            var isCompleted = newSnapshot.Where(Completed).Any(InitialSnapshotDoesNotContainAsCompleted);
            _tracer.TraceInformation($"NoActiveTasks: {noTasksActive}, NoTasksFailed: {noTasksFailed}, NoTasksInterrupted: {noTasksInterrupted}, HasNewCompletedTasks: {isCompleted}");

            return noTasksActive && noTasksFailed && noTasksInterrupted && isCompleted;
        }

        private bool NotActive(BackupRestoreTaskSnapshot task) => !task.IsRunning;
        private bool Failed(BackupRestoreTaskSnapshot task) => task.IsFailed;
        /// <summary>
        /// Current interruptions exclude failures, but the initial check uses InterruptedOrFailed,
        /// so a task that was failed and is now interrupted is still accepted.
        /// </summary>
        private bool Interrupted(BackupRestoreTaskSnapshot task) => !task.IsRunning && !task.IsCompleted && !task.IsFailed;
        private bool InitialSnapshotContainsAsInterrupted(BackupRestoreTaskSnapshot task) => _initialSnapshot.Any(t => t.TaskId == task.TaskId && InterruptedOrFailed(t));
        private bool InterruptedOrFailed(BackupRestoreTaskSnapshot task) => !task.IsRunning && !task.IsCompleted;
        private bool Completed(BackupRestoreTaskSnapshot task) => task.IsCompleted;
        private bool InitialSnapshotContainsAsFailed(BackupRestoreTaskSnapshot task) => _initialSnapshot.Any(t => t.TaskId == task.TaskId && t.IsFailed);
        /// <summary>
        /// True when no initial entry with this id is completed, including when the id is absent.
        /// </summary>
        private bool InitialSnapshotDoesNotContainAsCompleted(BackupRestoreTaskSnapshot task) => _initialSnapshot.All(t => t.TaskId != task.TaskId || !t.IsCompleted);

        private BackupRestoreTaskSnapshot[] LoadTaskSnapshot()
        {
            // Backup and restore tasks share one list and are both keyed by BackupId.
            var all = _backupTaskProvider.Filters.AvailableTasks().Concat<TaskBase>(_restoreTaskProvider.GetTasks());
            return all.Select(t => new BackupRestoreTaskSnapshot
            {
                TaskId = t.BackupId,
                IsRunning = t.IsRunning,
                IsFailed = t.IsFailed,
                IsCompleted = t.IsCompleted
            }).ToArray();
        }

        private string TraceSnapshots(BackupRestoreTaskSnapshot[] array)
        {
            return string.Join("; ", array.Select(TraceSnapshot));
        }

        private string TraceSnapshot(BackupRestoreTaskSnapshot task)
        {
            return $"{{ TaskId: '{task.TaskId}', IsRunning: '{task.IsRunning}', IsFailed: '{task.IsFailed}', IsCompleted: '{task.IsCompleted}' }}";
        }
    }

    /// <summary>
    /// Plain copy of a task's id and three status flags at the moment LoadTaskSnapshot ran.
    /// </summary>
    public sealed class BackupRestoreTaskSnapshot
    {
        public string TaskId { get; set; }
        public bool IsRunning { get; set; }
        public bool IsFailed { get; set; }
        public bool IsCompleted { get; set; }
    }
}
