using NorveVia.UI.Core.Collections.ViewModels;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Backup.Group
{
    /// <summary>
    /// One backup or restore task session shown as a group of the backup report.
    /// </summary>
    public interface IBackupGroup : IBaseEvent, IGroup
    {
        int SessionId { get; }

        /// <summary>
        /// End time of the session as a raw file time, to pair with the start time from IBaseEvent.
        /// </summary>
        long TimeStampStop { get; }

        BackupTaskTypeEnum TaskType { get; }

        string TaskName { get; }

        TaskStateEnum TaskState { get; }

        BackupTaskResultEnum Result { get; }

        /// <summary>
        /// Bytes processed by the session.
        /// </summary>
        ulong Size { get; }

        /// <summary>
        /// Files processed by the session.
        /// </summary>
        uint Count { get; }
    }

    public enum BackupTaskTypeEnum
    {
        Backup,
        Restore,
    }

    public enum TaskStateEnum
    {
        Running,
        Paused,
        Sleeping,
        Stopped,
        Failed,
        Finished,
    }

    public enum BackupTaskResultEnum
    {
        Successfull,
    }
}
