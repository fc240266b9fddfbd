/*
 * Adapts a running backup or restore task into the reporting model's active backup group. Every
 * reported value is read live from the wrapped task each time a property is accessed, except the
 * session id, which is captured once at construction. The constructor also hooks the task's
 * profile-state and statistics events. Profile-state changes reach the base class through
 * OnChanged, and statistics changes go to OnStatisticsChanged, so the report can refresh.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Reports.Model.Backup;
using NorveVia.UI.Platform.Reports.Model.Backup.Group;

namespace NorveVia.Kis.UI.Reporting.ViewModel.NewReports.ActiveTaskProvider;

internal sealed class KisActiveBackupGroup : BackupGroupActive
{
    private readonly TaskBase _task;

    public KisActiveBackupGroup(TaskBase task)
    {
        _task = task.EnsureArgumentIsNotNull(nameof(task));
        // Read once and cast to int; the getter-only property never picks up a later session of
        // the same task.
        SessionId = (int)task.GetCurrentSessionId();
        SubscribeTaskEvents(task);
    }

    public override int SessionId { get; }

    public override bool IsFinished => !_task.IsRunning;

    public override bool IsPaused => _task.IsPaused;

    public override int EventId => 123;

    /// <summary>
    /// Any task that is not a BackupTask, including one of any other subclass, is reported as
    /// Restore.
    /// </summary>
    public override BackupTaskTypeEnum TaskType => _task is BackupTask
        ? BackupTaskTypeEnum.Backup
        : BackupTaskTypeEnum.Restore;

    public override string TaskName => GetTaskName();

    public override TaskStateEnum TaskState => ToTaskState(_task.State);

    public override BackupTaskResultEnum Result => _task.LastRunTaskResult;

    public override ulong Size => _task.Statistics.TotalSize;

    public override uint Count => _task.Statistics.TotalFiles;

    public override long TimeStamp => _task.StartTime.ToFileTimeUtcSafe();

    public override long TimeStampStop => GetTimeStampStop();

    public override NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity Severity => NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity.Info;

    public override double CompletionPercent => _task.Statistics.Completion;

    /// <summary>
    /// With no recorded stop time the current UTC time is used, so the stop stamp of a
    /// still-running task moves forward on each read.
    /// </summary>
    private long GetTimeStampStop() => _task.HasLastStopTime ? _task.LastStopTime.ToFileTimeUtcSafe() : DateTime.UtcNow.ToFileTimeUtcSafe();

    private string GetTaskName()
    {
        var backupTask = _task as BackupTask;
        if (backupTask is not null)
            return backupTask.TaskName;

        // A task that is neither a BackupTask nor a RestoreTask yields an empty name.
        return (_task as RestoreTask)?.TaskName ?? "";
    }

    private void SubscribeTaskEvents(TaskBase task)
    {
        // Each wrapper receives an unsubscribe delegate that detaches it from the same task event.
        task.ProfileStateChanged += WeakEventHandler.Wrap<string, ProfileState, ProfileState>(OnProfileStateChanged,
            h => task.ProfileStateChanged -= h);

        task.StatisticsChanged += WeakEventHandler.Wrap(OnStatisticsChanged, h => task.StatisticsChanged -= h);
    }

    private TaskStateEnum ToTaskState(ProfileState state)
    {
        // Ready maps to Finished and Preparing counts as Running; any state not listed also falls
        // back to Finished.
        return state switch
        {
            ProfileState.Ready => TaskStateEnum.Finished,
            ProfileState.RuntimeError or ProfileState.InstallError or ProfileState.InternalError => TaskStateEnum.Failed,
            ProfileState.Running or ProfileState.Preparing => TaskStateEnum.Running,
            ProfileState.Stopped => TaskStateEnum.Stopped,
            ProfileState.Sleeping => TaskStateEnum.Sleeping,
            ProfileState.Paused => TaskStateEnum.Paused,
            _ => TaskStateEnum.Finished
        };
    }

    private void OnProfileStateChanged(string profileName, ProfileState oldState, ProfileState newState) => OnChanged();
}
