/*
 * Wraps one restore profile of the task manager. A task either carries the parameters of a new
 * restore or reads them back from an existing profile. Before starting, those values are written
 * into the profile's FileSyncProfile settings, and the statistics properties expose progress from
 * the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Services
{
    public sealed class RestoreTask : TaskBase
    {
        /// <summary>
        /// Stays empty for tasks built from an existing profile, so ConfigureTask adds no file ids
        /// for them.
        /// </summary>
        private readonly long[] _fileIds = Array.Empty<long>();

        public RestoreTask(
            string profileName,
            ITaskManager taskManager,
            IProfileProductEvents productEvents,
            string backupId,
            string backupName,
            string storageId,
            DateTime snapshot,
            IEnumerable<long> fileList,
            IdleStateProvider idleStateProvider
        ) : base(taskManager, productEvents, idleStateProvider, profileName)
        {
            BackupId = Guard.EnsureArgumentIsNotNullOrEmpty(backupId, "backupId must not be null or empty", nameof(backupId));
            BackupName = Guard.EnsureArgumentIsNotNullOrEmpty(backupName, "backupName must not be null or empty", nameof(backupName));
            StorageId = Guard.EnsureArgumentIsNotNullOrEmpty(storageId, "storageId must not be null or empty", nameof(storageId));

            // The ids are copied into an array, so later changes to the caller's sequence are not
            // seen.
            _fileIds = Guard.EnsureArgumentIsNotNull(fileList).ToArray();

            Snapshot = snapshot;
            // New restores ask the user on conflicts by default.
            DefaultRestoreConflictOption = RestoreConflictOption.AskMe;
        }

        public RestoreTask(
            string profileName,
            ITaskManager taskManager,
            IProfileProductEvents productEvents,
            IdleStateProvider idleStateProvider
        ) : base(taskManager, productEvents, idleStateProvider, profileName)
        {
            // Reads back the stored settings of an existing profile. The file ids, snapshot and
            // conflict option are not read and keep their defaults.
            var task = GetSettings();
            var settings = (FileSyncProfile) task.settings;

            BackupId = settings.Backup.ID;
            StorageId = settings.StorageGUID;
            BackupName = settings.Backup.Name;
            RestorePath = settings.RestorePath;
        }

        /// <summary>
        /// Progress values come straight from Statistics on each read.
        /// </summary>
        public string CurrentFile => Statistics.CurObject;
        public uint RestoredFilesCount => Statistics.FilesProcessed;
        public uint TotalFilesCount => Statistics.TotalFiles;
        public uint SkippedFilesCount => Statistics.SkippedFiles;
        public uint ErrorsCount => Statistics.Errors;
        public long[] RestoreFileIds => _fileIds;
        public string RestorePath { get; set; }
        public DateTime Snapshot { get; set; }

        public RestoreConflictOption DefaultRestoreConflictOption { get; set; }

        public override string BackupId { get; }
        public string StorageId { get; }
        public string BackupName { get; }

        /// <summary>
        /// Start runs only after ConfigureTask has written the settings.
        /// </summary>
        public void ApplySettingsAndStart()
        {
            ConfigureTask();
            Start();
        }

        protected override void OnTaskChanged()
        {
        }

        /// <summary>
        /// Fixed options that every restore gets, written before the task's own values.
        /// </summary>
        private static void InitDefaultSettings(FileSyncProfile settings)
        {
            settings.AutoBackup = false;
            settings.HiddenFiles = true;
            settings.ProcessAllFiles = true;
            settings.ReadonlyFiles = true;
            settings.SystemFiles = true;
            settings.SyncMode = 5;
            settings.Version = 1;
        }

        private void ConfigureTask()
        {
            var task = GetSettings();
            var settings = (FileSyncProfile) task.settings;

            InitDefaultSettings(settings);

            settings.ProfileName = ProfileName;
            settings.Backup.ID = BackupId;
            settings.Backup.Name = BackupName;
            // The snapshot is stored as Unix time, cast to UInt64 for the settings field.
            settings.RestoreSnapshot = (UInt64)DateTimeConverter.DateTimeToUnixTime(Snapshot);
            settings.StorageGUID = StorageId;
            settings.RestorePath = RestorePath;
            // The conflict option's enum value is stored as a uint, for example AskMe for a new
            // restore.
            settings.RestoreOption = (uint) DefaultRestoreConflictOption;

            // The ids are appended to the list already in the loaded settings rather than
            // replacing it.
            settings.restoreFileIds.AddRange(_fileIds);
            var result = ApplySettings(task);

            // A failed apply is logged and raised, so ApplySettingsAndStart does not reach Start.
            if (!result)
            {
                Tracer.TraceError("RestoreTask.ConfigureTask: settings not applied");
                throw new InvalidOperationException("RestoreTask.ConfigureTask: settings not applied");
            }
        }
    }
}
