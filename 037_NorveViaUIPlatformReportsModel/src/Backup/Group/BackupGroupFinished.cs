using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Backup.Group
{
    /// <summary>
    /// A backup or restore task session that no longer runs: a snapshot of the active group's
    /// values taken when it finished.
    /// </summary>
    public sealed class BackupGroupFinished : BaseEvent, IBackupGroup
    {
        public int SessionId { get; set; }
        public long TimeStampStop { get; set; }
        public BackupTaskTypeEnum TaskType { get; set; }
        public string TaskName { get; set; }
        public TaskStateEnum TaskState { get; set; }
        public BackupTaskResultEnum Result { get; set; }
        public ulong Size { get; set; }
        public uint Count { get; set; }
    }
}
