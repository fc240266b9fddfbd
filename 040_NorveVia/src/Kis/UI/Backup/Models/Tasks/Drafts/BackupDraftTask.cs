/*
 * Holds a read-only snapshot of a saved backup draft, copied field by field from a
 * DraftBackupTaskInfo when it is constructed. The heavier DraftSettings come from a Lazy provider
 * and are built only when Settings is first read. The constructor traces every copied value once.
 */
using System;

using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Kis.UI.Backup.Models.Schedule;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.Models.Tasks.Drafts
{
    public sealed class BackupDraftTask
    {
        private readonly Lazy<DraftSettings> _settingsProvider;
        private readonly ComponentTracer _tracer;

        public BackupDraftTask(DraftBackupTaskInfo info, Lazy<DraftSettings> settingsProvider)
        {
            // info is checked before any of its members are read below.
            Guard.IsNotNull(info);

            _tracer = ComponentTracer.Get("Backup", this);

            DraftId = info.DraftId;
            ProfileName = info.ProfileName;
            TaskName = info.TaskName;
            TaskOwnerSid = info.TaskOwnerSid;
            FilesCount = info.TotalFilesCount;
            FilesSize = info.TotalFilesSize;
            StorageType = info.StorageType;
            StorageLocation = info.StorageRootFolder;
            StorageId = info.StorageId;
            StorageName = info.StorageName;
            LastEditTime = info.LastEditTime;
            CurrentStep = info.StepId;
            // A plain enum cast does not validate, so an unknown raw value is kept as an unnamed
            // BackupScheduleMode.
            ScheduleMode = (BackupScheduleMode)info.ScheduleMode;
            // The storage strings may be null and are written as "NULL" in the trace.
            _tracer.TraceMethodInfo($@"DraftId={DraftId}, ProfileName={ProfileName}, TaskName={TaskName
            }, TaskOwnerSid={TaskOwnerSid}, FilesCount={FilesCount}, FilesSize={FilesSize}, StorageType={StorageType
            }, StorageLocation={StorageLocation ?? "NULL"}, StorageId={StorageId ?? "NULL"}, StorageName={StorageName ?? "NULL"
            }, LastEditTime={LastEditTime}, CurrentStep={CurrentStep}, ScheduleMode={ScheduleMode}");

            // The provider is checked only after the trace is written, so a null provider still
            // logs the draft before throwing.
            _settingsProvider = Guard.EnsureArgumentIsNotNull(settingsProvider);
        }

        public string DraftId { get; }
        public string ProfileName { get; }
        public string TaskName { get; }
        public string TaskOwnerSid { get; }

        public ulong FilesCount { get; }
        public ulong FilesSize { get; }
        public StorageType StorageType { get; }
        public string StorageLocation { get; }
        public string StorageName { get; }
        public string StorageId { get; }
        public DateTime LastEditTime { get; }
        public string CurrentStep { get; }
        public BackupScheduleMode ScheduleMode { get; }

        /// <summary>
        /// The first read runs the Lazy factory; later reads return that same instance.
        /// </summary>
        public DraftSettings Settings => _settingsProvider.Value;

        #region Overrides of Object

        /// <summary>
        /// Null name, id or storage id are shown as "NULL" so the text stays readable in logs.
        /// </summary>
        public override string ToString() => $@"Draft. TaskName='{TaskName ?? "NULL"}', DraftId={DraftId ?? "NULL"}, StorageId={StorageId ?? "NULL"})";

        #endregion
    }
}
