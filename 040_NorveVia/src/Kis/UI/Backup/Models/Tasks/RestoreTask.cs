/*
 * Models a restore run against one backup storage. Callers set the snapshot time, target path,
 * file list and conflict option, then ApplySettingsAndStart writes them into the native
 * FileSyncProfile settings and starts the task. Progress counters come from the base task's
 * Statistics. Snapshot listings, per-file history and single-file restore go straight to the
 * Storage with this task's BackupId. UpdateTask lets a caller edit the current settings through a
 * delegate and reapply them.
 */
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks.Strategies;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Structs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kis.UI.Backup.Models.Tasks
{
    /// <summary>
    /// UI task to restore files and folders from storage. We expect that user make one snapshot, one storage and
    /// then create one or more RestoreTasks to restore this files.
    /// These tasks could just configured and executed but could not saved and reused.
    /// </summary>
    public sealed class RestoreTask : TaskBase
    {
        public RestoreTask(string profileName, ITaskManager taskManager, BackupStorageProvider storageProvider, Storage storage, Func<TaskBase, StrategyFactory> strategyFactoryFunc)
            : base(profileName, taskManager, storageProvider, storage, strategyFactoryFunc)
        {
        }

        public RestoreTask(string profileName, ITaskManager taskManager, BackupStorageProvider storageProvider, Func<TaskBase, StrategyFactory> strategyFactoryFunc)
            : base(profileName, taskManager, storageProvider, strategyFactoryFunc)
        {
        }

        /// <summary>
        /// Cast to uint and stored as RestoreOption during configuration; by default existing files
        /// are replaced without asking.
        /// </summary>
        public RestoreConflictOption DefaultRestoreConflictOption { get; set; } = RestoreConflictOption.NoAskReplace;

        public string CurrentFile => Statistics.CurObject;

        public uint RestoredFilesCount => Statistics.FilesProcessed;

        public uint TotalFilesCount => Statistics.TotalFiles;

        public uint SkippedFilesCount => Statistics.SkippedFiles;

        public uint ErrorsCount => Statistics.Errors;

        /// <summary>
        /// Must be set before ApplySettingsAndStart, because ConfigureTask selects each entry's Id
        /// and a null list throws there.
        /// </summary>
        public List<RestoreTaskFileInfo> RestoreFiles { get; set; }

        public string RestorePath { get; set; }

        /// <summary>
        /// Converted to Unix time and stored as RestoreSnapshot when the task is configured.
        /// </summary>
        public DateTime Snapshot { get; set; }

        /// <summary>
        /// Settings are applied before Start so the run gets the snapshot, target path and file
        /// ids; a failed apply throws before Start.
        /// </summary>
        public void ApplySettingsAndStart()
        {
            ConfigureTask();
            Start();
        }

        public void UpdateTask(Action<FileSyncProfile> settingsModifier)
        {
            Tracer.TraceInformation("Trying to update the task settings");
            var cfg = GetSettings();
            var settings = (FileSyncProfile)cfg.settings;
            settingsModifier(settings);
            // Unlike ConfigureTask, a failed apply here is only traced and not thrown, so callers
            // cannot detect it from this method.
            var res = ApplySettings(cfg);
            Tracer.TraceInformation($"Updating of the task settings, result = {res}");
        }

        /// <summary>
        /// Uses its own path and snapshot arguments rather than the task's RestorePath or Snapshot.
        /// </summary>
        public BackupError RestoreFile(string filename, string path, DateTime snapshot) => Storage.RestoreFile(BackupId, filename, path, snapshot);

        public BackupError GetSnapshots(out IReadOnlyCollection<DateTime> snapshots) => Storage.GetSnapshots(BackupId, out snapshots);

        public BackupError GetSnapshotView(DateTime snapshotDateTime, out ISnapshotView snapshot) => Storage.GetSnapshotView(BackupId, snapshotDateTime, out snapshot);

        public BackupError GetFileHistory(string filename, out IReadOnlyCollection<FileHistoryEntry> fileHistory) => Storage.GetFileHistory(BackupId, filename, out fileHistory);

        public override string ToString() => $"Restore task. ProfileName={ProfileName}, Id={BackupId}";

        protected override ProfileName BaseProfile => NorveVia.Platform.NativeInterop.ProfileName.RestoreBackup;

        /// <summary>
        /// Restore tasks cannot be renamed, so any call to set their name throws.
        /// </summary>
        protected override void InternalSetTaskName(string taskName) => throw new NotSupportedException();

        /// <summary>
        /// Runs on every ConfigureTask, so a restore always includes hidden, read-only and system
        /// files and never auto-backs up, whatever the fetched profile held.
        /// </summary>
        static void InitDefaultSettings(FileSyncProfile settings)
        {
            settings.AutoBackup = false;
            settings.HiddenFiles = true;
            settings.ProcessAllFiles = true;
            settings.ReadonlyFiles = true;
            settings.SystemFiles = true;
            settings.SyncMode = 5u;
            ((TaskSettings)settings).Version = 1u;
        }

        void ConfigureTask()
        {
            // The settings are fetched from the base, changed in place on the FileSyncProfile
            // inside cfg, then written back whole by ApplySettings.
            var cfg = GetSettings();
            var settings = ((FileSyncProfile)cfg.settings);
            InitDefaultSettings(settings);
            settings.ProfileName = ProfileName;
            settings.Backup.ID = BackupId;
            settings.Backup.Name = TaskName;
            settings.RestoreSnapshot = (ulong)DateTimeConverter.DateTimeToUnixTime(Snapshot);
            settings.StorageGUID = Storage.StorageId;
            settings.RestorePath = RestorePath;
            settings.RestoreOption = (uint)DefaultRestoreConflictOption;
            var fileIds = RestoreFiles.Select(file => file.Id).ToList();
            // AddRange appends, so any ids already present in the fetched settings are kept
            // alongside the new ones.
            settings.restoreFileIds.AddRange(fileIds);
            var res = ApplySettings(cfg);
            // A failed apply is traced and raised, so ApplySettingsAndStart does not reach Start.
            if (res != BackupError.Ok)
            {
                Tracer.TraceError("RestoreTask.ConfigureTask: settings not applied");
                throw new InvalidOperationException("RestoreTask.ConfigureTask: settings not applied");
            }
        }
    }

    /// <summary>
    /// Only Id reaches the native restore list; RestoreTask does not read IsDirectory or Size.
    /// </summary>
    public record RestoreTaskFileInfo(long Id, bool IsDirectory, ulong Size);

    /// <summary>
    /// An init-only record that groups a task's name and string id with its storage.
    /// </summary>
    public sealed record RestoreTaskInfo
    {
        public string Name { get; init; }

        public string Id { get; init; }

        public Storage Storage { get; init; }
    }
}
