using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.UI.Platform.Reports.Model.Backup.Group
{
    /// <summary>
    /// A backup or restore task that runs now; the product's task provider fills it in and raises
    /// Changed as the task goes on.
    /// </summary>
    public abstract class BackupGroupActive : ActiveTask, IBackupGroup
    {
        public abstract int SessionId { get; }

        public abstract long TimeStampStop { get; }

        public abstract BackupTaskTypeEnum TaskType { get; }

        public abstract string TaskName { get; }

        public abstract TaskStateEnum TaskState { get; }

        public abstract BackupTaskResultEnum Result { get; }

        public abstract ulong Size { get; }

        public abstract uint Count { get; }

        public abstract long TimeStamp { get; }

        public abstract NotificationSeverity Severity { get; }

        public abstract int EventId { get; }

        /// <summary>
        /// Completion of the running task, in percent.
        /// </summary>
        public abstract double CompletionPercent { get; }
    }
}
