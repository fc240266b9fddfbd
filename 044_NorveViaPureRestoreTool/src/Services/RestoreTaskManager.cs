/*
 * Keeps one RestoreTask per profile name and registers each with the conflict decider. A task for
 * an existing profile is built from its stored settings the first time it is requested. A new
 * restore gets a temporary copy of the RestoreBackup profile, and deleting a profile drops its
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Services
{
    public sealed class RestoreTaskManager
    {
        private readonly ITaskManager _taskManager;
        private readonly IProfileProductEvents _productEvents;
        private readonly Lazy<IBackupTasksProvider> _backupTasksProvider;
        private readonly RestoreConflictDecider _conflictDecider;
        private readonly IdleStateProvider _idleStateProvider;
        private readonly Dictionary<string, RestoreTask> _restoreTasks = new Dictionary<string, RestoreTask>();

        public RestoreTaskManager(
            ITaskManager taskManager,
            IProfileProductEvents productEvents,
            Func<IBackupTasksProvider> backupTasksProvider,
            RestoreConflictDecider conflictDecider,
            IdleStateProvider idleStateProvider)
        {
            Guard.ArgumentIsNotNull(backupTasksProvider);

            _taskManager = Guard.EnsureArgumentIsNotNull(taskManager);
            _productEvents = Guard.EnsureArgumentIsNotNull(productEvents);
            _conflictDecider = Guard.EnsureArgumentIsNotNull(conflictDecider);
            _idleStateProvider = Guard.EnsureArgumentIsNotNull(idleStateProvider);

            // The backup tasks provider is only created when running tasks are first queried.
            _backupTasksProvider = new Lazy<IBackupTasksProvider>(backupTasksProvider);
            // Because the entry is removed on deletion, a later GetRestoreTask for the same name
            // builds a fresh task.
            _productEvents.ProfileDeleted += (sender, args) => _restoreTasks.Remove(args.Message.name);
        }

        public RestoreTask GetRestoreTask(string profileName)
        {
            Guard.ArgumentIsNotNullOrEmpty(profileName, "profileName must not be null or empty", nameof(profileName));

            // An unknown name gets a task built from the profile's stored settings, cached and
            // registered so that its conflicts can be answered.
            if (!_restoreTasks.ContainsKey(profileName))
            {
                var restoreTask = new RestoreTask(profileName, _taskManager, _productEvents, _idleStateProvider);

                _restoreTasks[profileName] = restoreTask;
                _conflictDecider.RegisterRestoreTask(restoreTask);
            }

            return Guard.EnsureArgumentIsNotNull(_restoreTasks[profileName]);
        }

        /// <summary>
        /// Each running name from the provider goes through GetRestoreTask, so this call also
        /// caches tasks for those names. The sequence is lazy and is evaluated again on each
        /// enumeration.
        /// </summary>
        public IEnumerable<RestoreTask> GetAllRunningRestoreTask() =>
            _backupTasksProvider.Value.GetRunningRestoreTasks().Select(GetRestoreTask);

        /// <summary>
        /// Returns the first running restore, or null when none is running.
        /// </summary>
        public RestoreTask GetRunningRestoreTask() => GetAllRunningRestoreTask().FirstOrDefault();

        public RestoreTask CreateRestoreTask(string backupId, string backupName, string storageId, DateTime snapshot,
            IEnumerable<long> files)
        {
            Guard.ArgumentIsNotNullOrEmpty(backupId, "backupId must not be null or empty", nameof(backupId));
            Guard.ArgumentIsNotNullOrEmpty(backupName, "backupName must not be null or empty", nameof(backupName));
            Guard.ArgumentIsNotNullOrEmpty(storageId, "storageId must not be null or empty", nameof(storageId));
            Guard.ArgumentIsNotNull(files);

            // Each new restore works on its own temporary clone of the RestoreBackup profile, and
            // the clone's name keys the task.
            var tempProfile = _taskManager.CloneToTemporaryProfile<Profile>(ProfileName.RestoreBackup);
            var restoreTask =
                new RestoreTask(tempProfile.name, _taskManager, _productEvents, backupId, backupName, storageId,
                    snapshot, files, _idleStateProvider);

            // Add throws ArgumentException if a task with that name is already cached.
            _restoreTasks.Add(tempProfile.name, restoreTask);
            _conflictDecider.RegisterRestoreTask(restoreTask);

            return restoreTask;
        }
    }
}
