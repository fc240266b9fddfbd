/*
 * Gathers the running backup, restore, scan, update and rollback tasks into report groups. It
 * raises ActiveTaskListChanged when any of those sources changes. The constructor subscribes to
 * each source's events. Each Get method builds fresh groups from the current task state every time
 * it is enumerated.
 */
namespace NorveVia.Kis.UI.Reporting.ViewModel.NewReports.ActiveTaskProvider;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using NorveVia.Kis.UI.Backup.Models.Templates;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Scan.Group;
using NorveVia.UI.Platform.Reports.Model.Updater.Group;
using NorveVia.UI.Platform.Services.Tasks.Updater;

public sealed class KisActiveTaskProvider : IActiveTaskProvider
{
    private readonly BackupTaskProvider _backupTaskProvider;
    private readonly RestoreTaskProvider _restoreTaskProvider;
    private readonly ScanTaskManager _scanTaskManager;
    private readonly UpdaterTask _updaterTask;
    private readonly RollbackTask _rollbackTask;

    private readonly ComponentTracer Tracer;

    public KisActiveTaskProvider(
        BackupTaskProvider backupTaskProvider,
        RestoreTaskProvider restoreTaskProvider,
        ScanTaskManager scanTaskManager,
        UpdaterTask updaterTask,
        RollbackTask rollbackTask)
    {
        _backupTaskProvider = Guard.EnsureArgumentIsNotNull(backupTaskProvider);
        _restoreTaskProvider = Guard.EnsureArgumentIsNotNull(restoreTaskProvider);
        _scanTaskManager = Guard.EnsureArgumentIsNotNull(scanTaskManager);
        _updaterTask = Guard.EnsureArgumentIsNotNull(updaterTask);
        _rollbackTask = Guard.EnsureArgumentIsNotNull(rollbackTask);
        Tracer = ComponentTracer.Get("Reporting", this, false);

        _backupTaskProvider.BackupTaskListChanged += OnTaskListChanged;
        // The restore-added and scan events have other signatures, so lambdas adapt them to the
        // shared handler shape with EventArgs.Empty. Scan changes report the manager as sender.
        _restoreTaskProvider.RestoreTaskAdded += (sender, _) => OnTaskListChanged(sender, EventArgs.Empty);
        _restoreTaskProvider.RestoreTaskDeleted += OnTaskListChanged;
        _scanTaskManager.TaskListChanged += () => OnScanTaskListChanged(_scanTaskManager, EventArgs.Empty);
        _updaterTask.StateChanged += OnUpdatingStateChanged;
        _rollbackTask.StateChanged += OnUpdatingStateChanged;
    }

    public event EventHandler? ActiveTaskListChanged;

    /// <summary>
    /// A state change is forwarded only while the updater or the rollback is running. A change that
    /// leaves neither of them running raises nothing.
    /// </summary>
    private void OnUpdatingStateChanged(object sender, EventArgs e)
    {
        if (_updaterTask.IsRunning || _rollbackTask.IsRunning)
            this.ActiveTaskListChanged?.Invoke(sender, e);
    }

    private void OnScanTaskListChanged(object? sender, EventArgs e)
    {
        Tracer.TraceInformation("OnScanTaskListChanged");
        this.ActiveTaskListChanged?.Invoke(sender, e);
    }

    private void OnTaskListChanged(object? sender, EventArgs e)
    {
        this.ActiveTaskListChanged?.Invoke(sender, e);
    }

    /// <summary>
    /// Yields one group for each running backup task, then one for the restore task if there is one
    /// and it reports IsRunning.
    /// </summary>
    IEnumerable<IBackupGroup> IActiveTaskProvider.GetBackupGroups()
    {
        foreach (var backupTask in _backupTaskProvider.Filters.RunningTasks())
        {
            yield return new KisActiveBackupGroup(backupTask);
        }

        var restoreTask = _restoreTaskProvider.GetRunningRestoreTask();
        if (restoreTask is not null && restoreTask.IsRunning)
        {
            yield return new KisActiveBackupGroup(restoreTask);
        }
    }

    IEnumerable<IScanGroup> IActiveTaskProvider.GetScanGroups()
    {
        // The method is an iterator, so these traces fire when enumeration starts and when it runs
        // to the end, not when GetScanGroups is called.
        Tracer.TraceInformation("GetScanGroups in >>>");

        foreach (var task in _scanTaskManager.GetAllScanTasks(false))
        {
            // Because && binds tighter than ||, a scan counts as active while it is running, or
            // once it has started and is neither completed nor failed. For example, a started scan
            // with IsRunning, IsCompleted and IsFailed all false still yields a group.
            bool wasStarted = task.IsRunning || task.WasStarted && !task.IsCompleted && !task.IsFailed;

            TraceTask(task,wasStarted);

            if (wasStarted)
                yield return new KisActiveScanGroup(task);
        }

        Tracer.TraceInformation("GetScanGroups out <<<");
    }

    /// <summary>
    /// The updater and the rollback are checked independently, so both can yield a group in the
    /// same enumeration.
    /// </summary>
    IEnumerable<IUpdaterGroup> IActiveTaskProvider.GetUpdaterGroups()
    {
        if (_updaterTask.IsRunning)
            yield return new ActiveUpdaterGroup(_updaterTask);
    
        if (_rollbackTask.IsRunning)
            yield return new ActiveUpdaterGroup(_rollbackTask);
    }

    /// <summary>
    /// Logs every flag used by the active test, plus other task state, on one line. This lets the
    /// log show why a scan was or was not included.
    /// </summary>
    private void TraceTask(LiveScanTask task, bool wasStarted)
    {
        Tracer.TraceInformation($"GetScanGroups"
        + $" ProfileState={task.ProfileState} "
        + $"wasStarted={wasStarted} "
        + $"IsRunning={task.IsRunning} "
        + $"WasStarted={task.WasStarted} "
        + $"IsCompleted={task.IsCompleted} "
        + $"IsFailed={task.IsFailed} "
        + $"CompletionPercent={task.CompletionPercent} "
        + $"IsStopped={task.IsStopped} "
        + $"PausedTime={task.PausedTime} "
        + $"TaskId={task.TaskId} "
        + $"TaskName={task.TaskName} "
        + $"'{task}'"
        );
    }

}
