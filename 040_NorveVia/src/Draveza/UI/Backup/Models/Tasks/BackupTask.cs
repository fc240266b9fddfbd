/*
 * Represents a backup task built on TaskBase. Progress stage, run-as mode, owner and schedule are
 * all read from the task's settings and statistics. A pause overrides the reported stage. A rename
 * passes two steps to ApplySettings: one writes the new name into the settings, and the other
 * renames the backup in Storage.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Schedule;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks.Strategies;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;

using NorveVia.Kis.UI.Backup.Models.Tasks;
namespace NorveVia.Kis.UI.Backup.Models.Tasks
{
    public sealed class BackupTask : TaskBase
    {
        /// <summary>
        /// Holds the owner after the first TaskOwner read and stays null until then, so later
        /// changes to Settings.TaskOwner are not seen by this instance.
        /// </summary>
        private string _taskOwner;

        public BackupTask(
            string profileName,
            ITaskManager taskManager,
            BackupStorageProvider storageProvider,
            Storage storage,
            Func<TaskBase, StrategyFactory> strategyFactoryFunc)
            : base(profileName, taskManager, storageProvider, storage, strategyFactoryFunc)
        {
        }

        /// <summary>
        /// Builds a task without a Storage argument; InternalSetTaskName requires Storage to be
        /// non-null.
        /// </summary>
        public BackupTask(
            string profileName,
            ITaskManager taskManager,
            BackupStorageProvider storageProvider,
            Func<TaskBase, StrategyFactory> strategyFactoryFunc)
            : base(profileName, taskManager, storageProvider, strategyFactoryFunc)
        {
        }

        /// <summary>
        /// Gets task statistic collection stage. Is suitable for 
        /// task processing status reporting.
        /// </summary>
        public BackupTaskStage ProgressStage =>
            IsPaused ? BackupTaskStage.Paused : (BackupTaskStage)Statistics.Stage;

        /// <summary>
        /// Calls GetSettings on every read, unlike TaskOwner, which keeps its first value.
        /// </summary>
        public TaskRunAs TaskRunAs => GetSettings().runas;

        /// <summary>
        /// Gets task owner
        /// </summary>
        public string TaskOwner => _taskOwner ?? (_taskOwner = Settings.TaskOwner);

        /// <summary>
        /// Creates <see cref="BackupTaskSchedule"/> from this instance of <see cref="BackupTask"/>
        /// </summary>
        /// <returns>New task schedule instance based on current task</returns>
        public BackupTaskSchedule GetTaskSchedule() => new BackupTaskSchedule(GetSettings().schedule);

        public override string ToString()
        {
            return $"TaskName='{TaskName}' (Profile={ProfileName} BackupId={BackupId} StorageId={StorageId}), State={TaskState}";
        }

        protected override ProfileName BaseProfile => NorveVia.Platform.NativeInterop.ProfileName.Backup;

        protected override void InternalSetTaskName(string value)
        {
            // Storage is required because the new name is also applied to the backup held in that
            // storage.
            Guard.IsNotNull(Storage);

            // The comparison is ordinal, so a case-only change such as 'Docs' to 'docs' still goes
            // through, while an identical name returns with no trace and no writes.
            if (string.Equals(TaskName, value, StringComparison.Ordinal))
                return;

            Tracer.TraceInformation($"Set new task name. Old name is '{TaskName}', new name is '{value}'");

            // The first delegate writes the name into the settings and the second renames the
            // backup identified by BackupId in Storage.
            ApplySettings(
                (_, settings) => settings.Backup.Name = value,
                () => Storage.RenameBackup(BackupId, value));
        }
    }
}
