/*
 * Narrows the task provider's current list of backup tasks into views for the UI. Every query
 * starts from tasks in the Real state, and all of them except AllTasksOfStorage then keep only
 * tasks the current user may see. Each call re-reads the provider and returns a new materialized
 * list.
 */
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Models.Tasks.Interfaces;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Backup;

public sealed class BackupTaskFilters
{
    public BackupTaskFilters(BackupTaskProvider taskProvider, IIdentityProvider identityProvider)
    {
        _taskProvider = taskProvider.EnsureArgumentIsNotNull(nameof(taskProvider));
        _identityProvider = identityProvider.EnsureArgumentIsNotNull(nameof(identityProvider));
    }

    /// <summary>
    /// A task is visible if it has no owner, if its owner SID matches the current user's SID
    /// ignoring case, or if the current user is a local administrator, in which case every real
    /// task passes.
    /// </summary>
    public IReadOnlyCollection<BackupTask> AvailableTasks() => AliveTasks()
        .Where(task =>
            string.IsNullOrEmpty(task.TaskOwner) ||
            task.TaskOwner.Equals(_identityProvider.CurrentUserSid, StringComparison.OrdinalIgnoreCase) ||
            _identityProvider.IsCurrentUserLocalAdministrator)
        .ToList();

    public IReadOnlyCollection<BackupTask> RunningTasks() => AvailableTasks().Where(task => task.IsActive).ToList();

    public IReadOnlyCollection<BackupTask> FailedTasks() => AvailableTasks().Where(task => task.IsFailed).ToList();

    /// <summary>
    /// Besides stopped or paused tasks, a task that is idle but whose last run ended as stopped by
    /// the user with warnings also counts as not completed.
    /// </summary>
    public IReadOnlyCollection<BackupTask> NotCompletedTasks() => AvailableTasks()
        .Where(task => task.IsStopped || task.IsPaused || (!task.IsRunning && task.LastRunTaskResult == ResultCode.SubmoduleTaskStoppedByUserWithWarnings))
        .ToList();

    public IReadOnlyCollection<BackupTask> AvailableTasksOfStorage(string storageId) => AvailableTasks()
        .Where(task => task.Storage != null && task.Storage.StorageId.Equals(storageId, StringComparison.OrdinalIgnoreCase))
        .ToList();

    /// <summary>
    /// Unlike AvailableTasksOfStorage, this query does not check ownership.
    /// </summary>
    public IReadOnlyCollection<BackupTask> AllTasksOfStorage(string storageId) => AliveTasks()
        .Where(task => task.Storage != null && task.Storage.StorageId.Equals(storageId, StringComparison.OrdinalIgnoreCase))
        .ToList();

    /// <summary>
    /// Ownerless tasks are excluded here even though AvailableTasks admits them.
    /// </summary>
    public IReadOnlyCollection<BackupTask> AvailableTasksOfUser(string userSid) => AvailableTasks()
        .Where(task => task.TaskOwner.IsNotNullOrWhiteSpace() && task.TaskOwner.Equals(userSid, StringComparison.OrdinalIgnoreCase))
        .ToList();

    private IEnumerable<BackupTask> AliveTasks() => _taskProvider.GetTasks().Where(task => task.TaskState == BackupTaskState.Real);

    private readonly BackupTaskProvider _taskProvider;
    private readonly IIdentityProvider _identityProvider;
}
