/*
 * Keeps an in-memory list of restore tasks in step with the task repository and with profile
 * created, deleted and settings-modified events, and raises RestoreTaskAdded and
 * RestoreTaskDeleted as tasks come and go. The constructor subscribes to those events and starts a
 * background pass that compares repository tasks with the current list. A created restore profile
 * whose task has no storage GUID yet, or repeats an existing BackupId, is parked in
 * _notInitedRestoreTasks and tried again on each settings change for that profile. Every change to
 * the list happens under _lockTasksObj, and every lookup works on a copied snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services.Tasks;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using ProfileState = NorveVia.Platform.NativeInterop.Enums.TaskManager.ProfileState;
// ReSharper disable InconsistentlySynchronizedField

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Restore;

public sealed class RestoreTaskProvider
{
    private readonly ComponentTracer _trace;
    private readonly Lazy<BackupTaskRepository> _backupTaskRepository;

    private readonly Lazy<BackupTaskFactory> _backupTaskFactory;
    /// <summary>
    /// Guards both _tasks and _notInitedRestoreTasks. Monitor locks are reentrant, so handlers that
    /// already hold it can still call AddTask and RemoveTask, which lock again.
    /// </summary>
    private readonly object _lockTasksObj = new();
    private readonly List<RestoreTask> _tasks = new();
    /// <summary>
    /// Used as a set of profile names, and the byte value is always 0. The default comparer is
    /// ordinal and case-sensitive, unlike the case-insensitive name matching used on tasks.
    /// </summary>
    private readonly Dictionary<string, byte> _notInitedRestoreTasks = new();

    /// <summary>
    /// Both events start with an empty handler, so they can be raised without a null check.
    /// </summary>
    public event EventHandler<RestoreTask> RestoreTaskAdded = (sender, args) => { };
    public event EventHandler RestoreTaskDeleted = (sender, args) => { };

    public RestoreTaskProvider(Lazy<BackupTaskRepository> backupTaskRepository, Lazy<BackupTaskFactory> backupTaskFactory, ProductEvents productEvents)
    {
        _trace = ComponentTracer.Get("Backup", this, watch: false);
        _backupTaskRepository = Guard.EnsureArgumentIsNotNull(backupTaskRepository);
        _backupTaskFactory = Guard.EnsureArgumentIsNotNull(backupTaskFactory);

        Guard.ArgumentIsNotNull(productEvents);
        productEvents.ProfileCreated += OnProfileCreated;
        productEvents.ProfileDeleted += OnProfileDeleted;
        productEvents.ProfileSettingsModified += ProfileSettingsModified;

        // Returns before the reconciliation finishes, so add and remove events can fire on a
        // worker thread after construction.
        UpdateTasksAsync();
    }

    public IReadOnlyCollection<RestoreTask> GetTasks()
    {
        lock (_lockTasksObj)
        {
            // Returns a copy so callers can enumerate it without holding the lock while other
            // threads change the list.
            return _tasks.ToList();
        }
    }

    public RestoreTask? GetTaskByProfileName(string profileName)
    {
        Guard.ArgumentIsNotNullOrEmpty(profileName, nameof(profileName) + " must not be null or empty");

        // SingleOrDefault throws InvalidOperationException if two tasks have the same name,
        // ignoring case.
        return GetTasks()
            .SingleOrDefault(task => task.ProfileName.Equals(profileName, StringComparison.OrdinalIgnoreCase));
    }

    public RestoreTask? GetTaskByBackupId(string backupId)
    {
        Guard.ArgumentIsNotNullOrEmpty(backupId, nameof(backupId) + " must not be null or empty");

        // Only tasks in the Running state can match, so a stopped task with this BackupId gives
        // null.
        return GetTasks()
            .SingleOrDefault(task => task.State == ProfileState.Running && task.BackupId.Equals(backupId, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Returns the first task in insertion order whatever its state, or null when the list is
    /// empty.
    /// </summary>
    public RestoreTask? GetRunningRestoreTask() => GetTasks().FirstOrDefault();

    public void FinishTask(RestoreTask task) => RemoveTask(task);

    private void AddTask(RestoreTask task)
    {
        _trace.TraceInformation($"Adding a task to restore provider: {task.ProfileName}, BackupId={task.BackupId}");

        lock (_lockTasksObj)
        {
            _tasks.Add(task);
        }

        // In the profile event handlers the caller still holds the lock, so subscribers run inside
        // it there.
        OnTaskAdded(task);
    }

    private void RemoveTask(RestoreTask task)
    {
        _trace.TraceInformation($"Removing a task from provider: {task.ProfileName}");

        lock (_lockTasksObj)
        {
            _tasks.Remove(task);
        }

        OnTaskDeleted();
    }

    private void UpdateTasksAsync()
    {
        Task.Factory.StartNew(() =>
        {
            _trace.TraceInformation("UpdateTasksAsync");

            var oldTasks = GetTasks();
            var newTasks = _backupTaskRepository.Value.GetRestoreTasks();
            // Uses TaskComparer for equality, and OfType drops entries that are not RestoreTask.
            var restoreTasksToAdd = newTasks.Except(oldTasks, TaskComparer.Instance).OfType<RestoreTask>().ToArray();
            var restoreTasksToDelete = oldTasks.Except(newTasks, TaskComparer.Instance).OfType<RestoreTask>().ToArray();

            if (restoreTasksToAdd.Any() || restoreTasksToDelete.Any())
            {
                _trace.TraceInformation($"Adding {restoreTasksToAdd.Length} new tasks, removing {restoreTasksToDelete.Length} old tasks");

                lock (_lockTasksObj)
                {
                    // Checks again under the lock because a profile event may have added the same
                    // task after the snapshot was taken.
                    restoreTasksToAdd.Where(task => !_tasks.Contains(task, TaskComparer.Instance)).ForEach(AddTask);
                    restoreTasksToDelete.ForEach(RemoveTask);
                }
            }
        });
    }

    private void OnProfileCreated(object sender, PragueMessageArgs<ProfileBase> args)
    {
        _trace.TraceInformation("Restore task profile was created");

        if (!IsRestoreProfile(args.Message))
        {
            return;
        }

        lock (_lockTasksObj)
        {
            var profileName = args.Message.name;

            if (TryCreateRestoreTask(profileName, out var resultTask))
            {
                AddTask(resultTask);
            }
            else
            {
                // Dictionary.Add throws ArgumentException if this exact name is already parked.
                _notInitedRestoreTasks.Add(profileName, 0);
            }
        }
    }

    private void OnProfileDeleted(object sender, PragueMessageArgs<ProfileBase> args)
    {
        _trace.TraceInformation("Restore task profile was deleted");

        if (!IsRestoreProfile(args.Message))
        {
            return;
        }

        lock (_lockTasksObj)
        {
            var profileName = args.Message.name;

            // Matches ignoring case, and any parked entry for the name is dropped whether or not a
            // task was found.
            var restoreTask = GetTasks()
                .FirstOrDefault(task => task.ProfileName.Equals(profileName, StringComparison.OrdinalIgnoreCase));

            if (restoreTask is not null)
            {
                RemoveTask(restoreTask);
            }

            _notInitedRestoreTasks.Remove(profileName);
        }
    }

    private void ProfileSettingsModified(object sender, PragueMessageArgs<ProfileBase> args)
    {
        _trace.TraceInformation("Restore task profile settings were modified");
        var profileName = args.Message.name;

        lock (_lockTasksObj)
        {
            // IsRestoreProfile is not checked here, because only names parked by OnProfileCreated
            // can pass this test.
            if (_notInitedRestoreTasks.ContainsKey(profileName))
            {
                if (TryCreateRestoreTask(profileName, out var resultTask))
                {
                    _notInitedRestoreTasks.Remove(profileName);
                    AddTask(resultTask);
                }
            }
        }
    }

    /// <summary>
    /// Reads _tasks without locking, so callers hold _lockTasksObj. Succeeds only when StorageGUID
    /// is not blank and no task shares the BackupId, ignoring case. On failure the new task is
    /// disposed, but the out value still refers to it.
    /// </summary>
    private bool TryCreateRestoreTask(string profileName, out RestoreTask? restoreTask)
    {
        restoreTask = _backupTaskFactory.Value.CreateRestoreTask(profileName);
        var resultGuid = restoreTask.Settings.StorageGUID;
        var backupId = restoreTask.BackupId;
        var hasSameTask = _tasks.Any(t => t.BackupId.Equals(backupId, StringComparison.OrdinalIgnoreCase));
        if (resultGuid.IsNotNullOrWhiteSpace() && !hasSameTask)
        {
            return true;
        }

        restoreTask.Dispose();
        _trace.TraceInformation($"Skip restore task adding. StorageId={resultGuid}, hasSameTask={hasSameTask}");
        return false;
    }

    private bool IsRestoreProfile(ProfileBase profile)
    {
        ProfileName profileName = default;
        // Only profiles parsed as RestoreBackup (the restore tasks' base profile) count as restore profiles; names that fail
        // to parse are ignored.
        return ProfileNameConverter.TryParseNativeName(profile.name, out profileName) &&
                         profileName == ProfileName.RestoreBackup;
    }

    private void OnTaskAdded(RestoreTask restoreTask) => RestoreTaskAdded(this, restoreTask);

    private void OnTaskDeleted() => RestoreTaskDeleted(this, EventArgs.Empty);
}
