/*
 * Turns the profile names and draft infos returned by the task providers into backup, restore and
 * draft task objects. The factory delegate is called once for each task it creates. Drafts are
 * saved or removed through the draft provider, and its result codes are converted to BackupError.
 * Each step is traced to a tracer for the Backup component.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
using NorveVia.Kis.UI.Backup.Services.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.Models.Tasks
{
    public sealed class BackupTaskRepository
    {
        private readonly ComponentTracer _tracer;
        /// <summary>
        /// Invoked once per task built, not once per repository, so each task comes from whatever
        /// factory the delegate returns at that moment.
        /// </summary>
        private readonly Func<BackupTaskFactory> _taskFactory;
        private readonly IBackupTasksProvider _backupTasksProvider;
        private readonly IDraftBackupTaskProvider _draftBackupTaskProvider;

        /// <summary>
        /// Each of the three arguments is checked for null here, and the tracer is created before
        /// them.
        /// </summary>
        public BackupTaskRepository(
            Func<BackupTaskFactory> taskFactory,
            IBackupTasksProvider backupTasksProvider,
            IDraftBackupTaskProvider draftBackupTaskProvider)
        {
            _tracer = ComponentTracer.Get("Backup", this, false);
            _taskFactory = Guard.EnsureArgumentIsNotNull(taskFactory);
            _backupTasksProvider = Guard.EnsureArgumentIsNotNull(backupTasksProvider);
            _draftBackupTaskProvider = Guard.EnsureArgumentIsNotNull(draftBackupTaskProvider);
        }

        /// <summary>
        /// Gets a <see cref="bool"/> value indicates whether or not a backup task exists.
        /// </summary>
        /// <returns><see cref="true"/> if a backup task exists; otherwise - <see cref="false"/>.</returns>
        public bool IsAnyBackupTaskExists()
        {
            // Looks only at raw profile names, so this can be true even when GetBackupTasks
            // filters out every task for a blank StorageId.
            var profiles = _backupTasksProvider.GetBackupTasks();
            return profiles.Any();
        }

        /// <summary>
        /// Gets a backup tasks list.
        /// </summary>
        /// <returns>Backup task list.</returns>
        public IReadOnlyCollection<BackupTask> GetBackupTasks()
        {
            TraceInformation("Trying to get backup tasks");

            var profileNames = _backupTasksProvider.GetBackupTasks();
            TraceInformation($"{profileNames.Count} backup task(s) retrieved");

            // Tasks whose StorageId is null, empty or whitespace are dropped, so the result can be
            // shorter than the traced count; for example, 3 profiles with one blank StorageId give
            // 2 tasks.
            return profileNames
                .Select(profileName => _taskFactory().CreateBackupTask(profileName))
                .Where(task => task.StorageId.IsNotNullOrWhiteSpace())
                .ToList();
        }

        public IReadOnlyCollection<RestoreTask> GetRestoreTasks()
        {
            TraceInformation("Trying to get restore tasks");

            // Only restore tasks the provider reports as running are used, and none are filtered
            // out afterwards.
            var profileNames = _backupTasksProvider.GetRunningRestoreTasks();
            TraceInformation($"{profileNames.Count} restore task(s) retrieved");

            return profileNames
                .Select(profileName => _taskFactory().CreateRestoreTask(profileName))
                .ToList();
        }

        public IReadOnlyCollection<BackupDraftTask> GetBackupDraftTasks()
        {
            TraceInformation("Trying to get backup draft tasks");

            // Draft infos come from GetDraftInfos, so a failed provider call yields an empty list
            // here instead of an error.
            return GetDraftInfos()
                .Select(draftInfo => _taskFactory().CreateBackupDraftTask(draftInfo))
                .ToList();
        }

        public BackupDraftTask GetBackupDraftTask(string draftId)
        {
            TraceInformation("Trying to get draft task with Id=" + draftId);

            var infos = GetDraftInfos();
            // DraftId is matched ignoring case; if several infos differ only by case, the first
            // one wins.
            var info = infos.FirstOrDefault(info => info.DraftId.Equals(draftId, StringComparison.OrdinalIgnoreCase));

            // Returns null both when no draft matches and when the draft infos could not be read.
            return info == null
                ? null
                : _taskFactory().CreateBackupDraftTask(info);
        }

        public BackupError SaveDraft(DraftBackupTask draft)
        {
            // A null draft throws; otherwise the provider's result code is converted to
            // BackupError, traced and returned to the caller as a value.
            Guard.ArgumentIsNotNull(draft, $"{nameof(draft)} must not be null", nameof(draft));

            TraceInformation(
                $"Trying to save draft. TaskName={draft.Info.TaskName}, ProfileName={draft.Info.ProfileName}, DraftId={draft.Info.DraftId}");

            var error = _draftBackupTaskProvider.SaveDraft(draft).ToBackupError();
            TraceInformation($"Draft (DraftId=[{draft.Info.DraftId}]) saving completed", error);

            return error;
        }

        public BackupError RemoveDraft(string draftId)
        {
            // Only null is rejected, so an empty draftId is passed on to the provider.
            Guard.ArgumentIsNotNull(draftId, $"{nameof(draftId)} must not be null", nameof(draftId));

            TraceInformation("Trying to remove draft. DraftId=" + draftId);

            var error = _draftBackupTaskProvider.RemoveDraft(draftId).ToBackupError();
            TraceInformation($"Draft (DraftId=[{draftId}]) deletion completed", error);

            return error;
        }

        private IReadOnlyCollection<DraftBackupTaskInfo> GetDraftInfos()
        {
            TraceInformation("Trying to get draft tasks infos");

            var rc = _draftBackupTaskProvider.GetDrafts(out var infos);
            // Any code other than sOk is traced and turned into an empty array, so callers cannot
            // tell a failed read from having no drafts.
            if (rc == ResultCode.sOk)
            {
                TraceInformation($"{infos.Count} info(s) retrieved");
                // ToList copies the infos into a new list before returning them.
                return infos.ToList();
            }
            else
            {
                TraceInformation("Getting backup draft infos failed", rc);
                return Array.Empty<DraftBackupTaskInfo>();
            }
        }

        private void TraceInformation(string message) => _tracer.TraceInformation(message);

        /// <summary>
        /// These overloads append the result code or BackupError to the message text.
        /// </summary>
        private void TraceInformation(string message, ResultCode resultCode) =>
            _tracer.TraceInformation($"{message}. Result code = {resultCode}");

        private void TraceInformation(string message, BackupError error) =>
            _tracer.TraceInformation($"{message}. BackupError = {error}");
    }
}
