/*
 * Keeps an in-memory list of backup tasks in step with the task repository and with task created
 * and deleted notifications. The constructor builds the filters around this instance and
 * subscribes to both notifications. It then starts a background load that compares the
 * repository's tasks with the current list, adds the new ones and drops the missing ones. Every
 * change to the list happens under one lock and raises BackupTaskListChanged. Each tracked task's
 * profile state changes are forwarded as BackupTaskStateChanged, and lookups by name go through
 * Filters.AvailableTasks rather than the raw list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Backup;

public sealed class BackupTaskProvider
{
    private readonly ComponentTracer _trace;
    private readonly Func<BackupTaskRepository> _backupTaskRepository;
    private readonly Func<BackupTaskFactory> _taskFactory;
    private readonly BackupTasksProviderEventsSubscription _backupTaskProviderEvents;

    public event EventHandler BackupTaskListChanged = EmptyDelegate.For<EventHandler>();

    /// <summary>
    /// Starts with a no-op handler, so raising the event needs no subscriber.
    /// </summary>
    public event Action<string> BackupTaskStateChanged = _ => { };

    private readonly object _lockTasksObj = new();
    private readonly List<BackupTask> _tasks = new();

    public BackupTaskProvider(
        Func<BackupTaskProvider, BackupTaskFilters> backupTaskFiltersFactory,
        Func<BackupTaskRepository> backupTaskRepository,
        Func<BackupTaskFactory> taskFactory,
        BackupTasksProviderEventsSubscription backupTaskProviderEvents)
    {
        _trace = ComponentTracer.Get("Backup", this, false);

        _backupTaskProviderEvents = backupTaskProviderEvents.EnsureArgumentIsNotNull();
        _backupTaskRepository = backupTaskRepository.EnsureArgumentIsNotNull();
        _taskFactory = taskFactory.EnsureArgumentIsNotNull();

        // The filters receive this provider before any task is loaded, so at this point they see
        // an empty list.
        Filters = backupTaskFiltersFactory.EnsureArgumentIsNotNull().Invoke(this);

        SubscribeToBackupProviderEvents(backupTaskProviderEvents);
        // This call does not wait for the load to finish. The constructor returns with an empty
        // list, and callers learn about loaded tasks through BackupTaskListChanged, raised on a
        // worker thread.
        UpdateTasksAsync();
    }

    public BackupTaskFilters Filters
    {
        get;
    }

    public IReadOnlyCollection<BackupTask> GetTasks()
    {
        lock (_lockTasksObj)
        {
            // Returns a copy, so callers can enumerate it while other threads change the list.
            return _tasks.ToList();
        }
    }

    public BackupTask GetTaskByName(string taskName)
    {
        Guard.ArgumentIsNotNullOrEmpty(taskName);

        // SingleOrDefault returns null when no task matches and throws when two available tasks
        // share a name. The name comparison is culture-sensitive.
        return Filters.AvailableTasks().SingleOrDefault(task => task.TaskName.Equals(taskName, StringComparison.CurrentCulture));
    }

    public BackupTask GetTaskByProfileName(string profileName)
    {
        Guard.ArgumentIsNotNullOrEmpty(profileName);

        return Filters.AvailableTasks().SingleOrDefault(task => task.ProfileName == profileName);
    }

    private void UpdateTasksAsync()
    {
        Task.Factory.StartNew(() =>
        {
            _trace.TraceInformation(nameof(UpdateTasksAsync));

            var tasks = _backupTaskRepository().GetBackupTasks();

            lock (_lockTasksObj)
            {
                // This nested call locks again on the same object. Monitor locks are reentrant, so
                // the thread that already holds the lock does not deadlock.
                var oldTasks = GetTasks();

                // TaskComparer decides which tasks count as the same, so a repository task
                // matching an existing one is not added twice. OfType keeps only BackupTask
                // instances.
                var newTasks = tasks.Except(oldTasks, TaskComparer.Instance).OfType<BackupTask>().ToArray();
                // The removed tasks are taken from the provider's own instances, so RemoveTask
                // detaches the same objects that AddTask subscribed to.
                var deletedTasks = oldTasks.Except(tasks, TaskComparer.Instance).OfType<BackupTask>().ToArray();

                newTasks.ForEach(AddTask);
                deletedTasks.ForEach(RemoveTask);

                // Raised while the lock is held, even when nothing was added or removed. Handlers
                // run on the worker thread.
                NotifyTaskListChanged();
            }
        });
    }

    private void AddTask(BackupTask task)
    {
        _trace.TraceInformation($"Adding a task to the provider: {task.ProfileName}, BackupId={task.BackupId}");
        // Paired with the unsubscribe in RemoveTask, so a removed task stops forwarding its state
        // changes.
        task.ProfileStateChanged += OnBackupProfileStateChanged;
        _tasks.Add(task);
    }

    /// <summary>
    /// Unsubscribes from state changes and removes the task from _tasks.
    /// </summary>
    private void RemoveTask(BackupTask task)
    {
        _trace.TraceInformation($"Marking the task as deleted in the provider: {task.ProfileName}");
        task.ProfileStateChanged -= OnBackupProfileStateChanged;
        _tasks.Remove(task);
    }

    private void OnTaskAdded(string profileName)
    {
        Guard.ArgumentIsNotNullOrEmpty(profileName);

        _trace.TraceInformation($"OnTaskAdded: {profileName}");

        lock (_lockTasksObj)
        {
            // Skips profiles already in the list, for example one the initial load has already
            // added. The comparison is ordinal and case-sensitive.
            if (!_tasks.Contains(task => task.ProfileName.Equals(profileName, StringComparison.Ordinal)))
            {
                AddTask(_taskFactory().CreateBackupTask(profileName));
                NotifyTaskListChanged();
            }
        }
    }

    private void OnTaskDeleted(string profileName)
    {
        Guard.ArgumentIsNotNullOrEmpty(profileName, "guid must not be null or empty");

        _trace.TraceInformation($"OnTaskDeleted: {profileName}");

        lock (_lockTasksObj)
        {
            // When no task matches, nothing is removed and no list-change event is raised.
            var taskToRemove = _tasks.FirstOrDefault(task => task.ProfileName.Equals(profileName, StringComparison.Ordinal));

            if (taskToRemove != null)
            {
                RemoveTask(taskToRemove);
                NotifyTaskListChanged();
            }
        }
    }

    /// <summary>
    /// The old and new states are dropped. Subscribers receive only the profile name.
    /// </summary>
    private void OnBackupProfileStateChanged(string profileName, ProfileState oldState, ProfileState newState)
        => BackupTaskStateChanged?.Invoke(profileName);

    private void SubscribeToBackupProviderEvents(BackupTasksProviderEventsSubscription backupTaskProviderEvents)
    {
        // Each handler is wrapped together with a lambda that removes the wrapper from the same
        // event.
        backupTaskProviderEvents.OnBackupTaskCreatedEvent += WeakEventHandler.Wrap<BackupTasksProviderEvents.OnBackupTaskCreatedHandler>(
            OnTaskAdded, eh => backupTaskProviderEvents.OnBackupTaskCreatedEvent -= eh);

        backupTaskProviderEvents.OnBackupTaskDeletedEvent += WeakEventHandler.Wrap<BackupTasksProviderEvents.OnBackupTaskDeletedHandler>(
            OnTaskDeleted, eh => backupTaskProviderEvents.OnBackupTaskDeletedEvent -= eh);
    }

    private void NotifyTaskListChanged()
        => BackupTaskListChanged?.Invoke(this, EventArgs.Empty);
}
