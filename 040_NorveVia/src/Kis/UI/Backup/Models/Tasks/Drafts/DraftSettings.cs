using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Kis.UI.Backup.Models.Schedule;

namespace NorveVia.Kis.UI.Backup.Models.Tasks.Drafts
{
    /// <summary>
    /// Full settings of a draft, loaded on demand through BackupDraftTask.Settings.
    /// </summary>
    public sealed class DraftSettings
    {
        public string StorageUsername { get; init; }
        public IList<byte> StoragePassword { get; init; }
        public bool CopyRestoreUtility { get; init; }
        public bool AutoRunOnStorageConnection { get; init; }
        public TaskRunAs TaskRunAs { get; init; }
        public BackupTaskSchedule Schedule { get; init; }
        /// <summary>A class providing properties for the list of files to be backed up.
        /// Properties contain lists of file types and/or extensions and lists of folders to be backed up.</summary>
        public DraftDataSet DataSet { get; init; }
        /// <summary>Backup encryption password string</summary>
        public string DataPassword { get; init; }
        /// <summary>History backup depth</summary>
        public int HistoryDepth { get; init; }
        /// <summary>Number of days a history backup is retained</summary>
        public int HistoryDays { get; init; }

        #region Overrides of Object

        /// <summary>
        /// Reports only the password length, never the password; throws if TaskRunAs.password is
        /// null.
        /// </summary>
        public override string ToString() => $"{nameof(TaskRunAs)}: enabled={TaskRunAs.enable}, login={TaskRunAs.account}, password length={TaskRunAs.password.Length}";

        #endregion
    }
}
