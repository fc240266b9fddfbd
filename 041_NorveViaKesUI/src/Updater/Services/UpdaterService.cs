/*
 * Keeps a list of task objects for the updater and rollback profiles, kept in step with profile
 * create and delete events, and hands out snapshots and single lookups of it. Construction
 * validates every dependency and builds the first list from an all-profiles query. It then
 * subscribes to profile events, queries again, and drops tasks whose profiles vanished between the
 * two queries. Additions, removals and reads all go through _updateTasksLock. The Added and
 * Deleted events are posted asynchronously to the UI thread, so handlers run later than the list
 * change. Start takes the first non-group updater task from a snapshot and starts it only if that
 * task allows updating.
 */
namespace NorveVia.Kes.UI.Updater.Services
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using NorveVia.Kes.UI.Services.KSVLA;
    using NorveVia.Kes.UI.Services.Updater;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Product;
    using NorveVia.Platform.NativeInterop.Eka.Product.Licensing;
    using NorveVia.Platform.NativeInterop.Eka.Product.Update;
    using NorveVia.Platform.NativeInterop.Eka.Ui.Facade;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Platform.Services.Settings;

    public sealed class UpdaterService : IUpdaterService, IUpdaterTask
    {
        /// <summary>
        /// TraceInfo prefixes every message with the class name.
        /// </summary>
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("Updater");
        private readonly ITaskManager _taskManager;
        private readonly IUpdateStatisticsAdapter _updateStatisticsAdapter;
        private readonly IRollbackAvailabilityProvider _rollbackAvailabilityProvider;
        private readonly RollbackAvailabilityEventsSubscription _rollbackAvailabilityEventsSubscription;
        private readonly ProfileStateCache _profileStateCache;
        private readonly IAllowedTasksManager _allowedTasksManager;
        private readonly ProfileProductEvents _profileProductEvents;
        private readonly IdleStateProvider _idleStateProvider;
        /// <summary>
        /// Built in the constructor before any event handler is attached. After that it is read and
        /// changed only under _updateTasksLock.
        /// </summary>
        private readonly List<KesUpdaterTask> _updateTasks;
        private readonly object _updateTasksLock = new object();
        private readonly PersonalCloudStatusEventsSubscription _personalCloudStatusEvents;
        private readonly IKsvlaAvailabilityService _ksvlaAvailabilityService;
        private readonly string _updaterTaskName;

        /// <summary>
        /// Unlike KesUpdaterTask.IsUpdateAllowed, this ignores the IsKsvlaAvailable flag and
        /// depends only on the allowed-tasks manager.
        /// </summary>
        public bool IsUpdateAllowed
        {
            get => _allowedTasksManager.IsTaskTypeAllowed(_updaterTaskName) == ResultCode.sOk;
        }

        /// <summary>
        /// Both events are posted with Executers.InUiAsync. A handler may run after the list has
        /// changed again.
        /// </summary>
        public event Action<KesUpdaterTask> UpdaterTaskAdded;

        public event Action<KesUpdaterTask> UpdaterTaskDeleted;

        public UpdaterService(
            ITaskManager taskManager,
            IUpdateStatisticsAdapter updateStatisticsAdapter,
            IRollbackAvailabilityProvider rollbackAvailabilityProvider,
            RollbackAvailabilityEventsSubscription rollbackAvailabilityEventsSubscription,
            ProfileStateCache profileStateCache,
            IAllowedTasksManager allowedTasksManager,
            ProfileProductEvents profileProductEvents,
            IdleStateProvider idleStateProvider,
            PersonalCloudStatusEventsSubscription personalCloudStatusEvents,
            IKsvlaAvailabilityService ksvlaAvailabilityService)
        {
            this._taskManager = Guard.EnsureArgumentIsNotNull(taskManager, nameof(taskManager));
            this._updateStatisticsAdapter = Guard.EnsureArgumentIsNotNull(updateStatisticsAdapter, nameof(updateStatisticsAdapter));
            this._rollbackAvailabilityProvider = Guard.EnsureArgumentIsNotNull(rollbackAvailabilityProvider, nameof(rollbackAvailabilityProvider));
            this._rollbackAvailabilityEventsSubscription = Guard.EnsureArgumentIsNotNull(rollbackAvailabilityEventsSubscription, nameof(rollbackAvailabilityEventsSubscription));
            this._profileStateCache = Guard.EnsureArgumentIsNotNull(profileStateCache, nameof(profileStateCache));
            this._allowedTasksManager = Guard.EnsureArgumentIsNotNull(allowedTasksManager, nameof(allowedTasksManager));
            this._profileProductEvents = Guard.EnsureArgumentIsNotNull(profileProductEvents, nameof(profileProductEvents));
            this._idleStateProvider = Guard.EnsureArgumentIsNotNull(idleStateProvider, nameof(idleStateProvider));
            this._personalCloudStatusEvents = Guard.EnsureArgumentIsNotNull(personalCloudStatusEvents, nameof(personalCloudStatusEvents));
            this._ksvlaAvailabilityService = Guard.EnsureArgumentIsNotNull(ksvlaAvailabilityService,nameof(ksvlaAvailabilityService));
            // No lock is needed here because no profile handler is subscribed yet.
            this._updateTasks = this.GetAllTasksImpl(out var initialTasksnames);

            profileProductEvents.ProfileCreated += this.OnProfileCreated;
            profileProductEvents.ProfileDeleted += this.OnProfileDeleted;

            // CheckDeletedTasks runs after the subscriptions above, so a profile deleted before
            // the handler was attached is still removed. For example, if the initial names are {A,
            // B} and the second query returns only A, B is deleted and UpdaterTaskDeleted is
            // posted.
            CheckDeletedTasks(initialTasksnames);
            this._updaterTaskName = PragueTaskIdConverter.GetTaskNativeName(PragueTaskId.Updater);
        }

        public void Start(RequestInitiatorType initiator = RequestInitiatorType.ScanTaskManager)
        {
            // Works on a snapshot and takes the first match in list order. Unlike GetUpdaterTask,
            // temporary tasks are not excluded here.
            var updaterTask = this.GetAllTasks().FirstOrDefault(t => !t.IsGroupTask && t.IsUpdaterTask);
            // A missing task or a refused permission does nothing and raises no error.
            if (updaterTask?.IsUpdateAllowed == true)
            {
                updaterTask.Start();
            }
        }

        public ReadOnlyCollection<KesUpdaterTask> GetAllTasks()
        {
            List<KesUpdaterTask> updateTasks = null;
            lock (this._updateTasksLock)
            {
                // The copy is made inside the lock, so callers can enumerate the result while
                // profile events change the live list.
                updateTasks = this._updateTasks.ToList();
            }

            return updateTasks.AsReadOnly();
        }

        public Option<KesUpdaterTask> GetUpdaterTask()
        {
            // SingleOrDefault throws if two matching tasks exist. This read is made under the
            // lock.
            lock (this._updateTasksLock)
            {
                return Option.FromReference(this._updateTasks.SingleOrDefault(task => task.IsUpdaterTask && !task.IsGroupTask && !task.IsTemporary));
            }
        }

        public Option<KesUpdaterTask> GetRollbackTask()
        {
            lock (this._updateTasksLock)
            {
                // Matches IsRollbackTask. Group and temporary rollback tasks are never returned by
                // this method.
                return Option.FromReference(this._updateTasks.SingleOrDefault(task => task.IsRollbackTask && !task.IsGroupTask && !task.IsTemporary));
            }
        }

        private List<KesUpdaterTask> GetAllTasksImpl(out string[] nativeNames)
        {
            // Each profile becomes a new task object with its own event subscriptions. The holder
            // is not used after the query.
            var tasks = GetAllProfiles(out var holder).Select(this.CreateUpdaterTask).ToList();
            nativeNames = tasks.Select(t => t.ProfileNativeName).ToArray();
            this.TraceInfo("Get all tasks: " + string.Join(", ", nativeNames));
            return tasks;
        }

        private List<ProfileEx> GetAllProfiles(out ProfileEx holder)
        {
            var profiles = new List<ProfileEx>();
            this.TraceInfo("Get all profile native names");
            // The AllProfiles query returns one holder. OfType drops any list entry that is not a
            // ProfileEx.
            holder = this._taskManager.GetTaskInfo<ProfileEx>(ProfileName.AllProfiles);
            // Only names that parse to Updater or KesRollback are kept. Names that fail to parse
            // are dropped.
            var updaterProfiles = holder.profiles.ProfileExList0.OfType<ProfileEx>().Where(
                profile => IsUpdaterProfile(profile.name) || IsRollbackProfile(profile.name)).ToArray();
            this.TraceInfo("Profile native names: " + string.Join(", ", updaterProfiles.Select(p => p.name)));
            foreach (var profile in updaterProfiles)
            {
                profiles.Add(profile);
            }

            return profiles;
        }

        private KesUpdaterTask CreateUpdaterTask(ProfileBase profile)
        {
            var newTask = new KesUpdaterTask(profile, this._taskManager, this._updateStatisticsAdapter, this._rollbackAvailabilityProvider, this._rollbackAvailabilityEventsSubscription, this._profileProductEvents, this._allowedTasksManager, this._idleStateProvider, this._personalCloudStatusEvents)
            {
                IsKsvlaAvailable = this._ksvlaAvailabilityService.IsKsvlaAvailable && ProfileNameConverter.ParseNativeName(profile.name) != ProfileName.Updater
            };
            return newTask;
        }

        private static bool IsUpdaterProfile(string profileNativeName)
        {
            ProfileName profileName = default;
            // A name that fails to parse returns false instead of throwing.
            return ProfileNameConverter.TryParseNativeName(profileNativeName, out profileName) && profileName == ProfileName.Updater;
        }

        private static bool IsRollbackProfile(string profileNativeName)
        {
            ProfileName profileName = default;
            return ProfileNameConverter.TryParseNativeName(profileNativeName, out profileName) && profileName == ProfileName.KesRollback;
        }

        private void OnProfileCreated(object sender, PragueMessageArgs<ProfileBase> e)
        {
            // Other profile types are ignored. The lock covers TryAddTask's duplicate check and
            // insert together.
            if (IsUpdaterProfile(e.Message.name) || IsRollbackProfile(e.Message.name))
            {
                lock (this._updateTasksLock)
                {
                    this.TryAddTask(e.Message);
                }
            }
        }

        private void OnProfileDeleted(object sender, PragueMessageArgs<ProfileBase> e)
        {
            if (IsUpdaterProfile(e.Message.name) || IsRollbackProfile(e.Message.name))
            {
                // Traced before the lock, so the message appears even when the lock is contended.
                this.TraceInfo("Try delete task on profile deleted: " + e.Message.name);
                lock (this._updateTasksLock)
                {
                    this.TryDeleteTask(e.Message.name);
                }
            }
        }

        private void CheckDeletedTasks(string[] initialNames)
        {
            // A second all-profiles query, compared with the names from the first one.
            var current = GetAllProfiles(out var holder);
            // Except works on sets, so a name repeated in the initial list is handled only once.
            foreach (var name in initialNames.Except(current.Select(p => p.name)))
            {
                this.TraceInfo("Try delete not actual task from initial list: " + name);
                // The lock is taken per name, so readers can run between deletions.
                lock (this._updateTasksLock)
                {
                    this.TryDeleteTask(name);
                }
            }
        }

        private void TryAddTask(ProfileBase profile)
        {
            var profileNativeName = profile.name;
            this.TraceInfo("Try create task " + profileNativeName);
            // A create event for a name already in the list, for example one already found by the
            // initial query, adds nothing.
            if (this._updateTasks.All(t => t.ProfileNativeName != profileNativeName))
            {
                var newTask = CreateUpdaterTask(profile);
                this._updateTasks.Add(newTask);
                this.TraceInfo("Task " + profileNativeName + " was added");
                // Called while the caller holds the lock, but the event itself is delivered later
                // on the UI thread.
                this.RaiseUpdaterTaskAdded(newTask);
            }
            else
            {
                this.TraceInfo("Task " + profileNativeName + " is was not added, it exists in list");
            }
        }

        private void TryDeleteTask(string profileNativeName)
        {
            this.TraceInfo("Try delete task " + profileNativeName);
            // Only the first task with a matching name is removed.
            var task = this._updateTasks.FirstOrDefault(ut => ut.ProfileNativeName == profileNativeName);
            if (task is object)
            {
                this._updateTasks.Remove(task);
                this.TraceInfo("Task " + profileNativeName + " was deleted");
                this.RaiseUpdaterTaskDeleted(task);
            }
            else
            {
                this.TraceInfo("Task " + profileNativeName + " is was not deleted, it absent in list");
            }
        }

        /// <summary>
        /// Handlers receive the task after it has been removed from the list.
        /// </summary>
        private void RaiseUpdaterTaskDeleted(KesUpdaterTask task) =>
            Executers.InUiAsync(() => { this.UpdaterTaskDeleted?.Invoke(task); });

        private void RaiseUpdaterTaskAdded(KesUpdaterTask task) =>
            Executers.InUiAsync(() => { this.UpdaterTaskAdded?.Invoke(task); });

        private void TraceInfo(string message) => _tracer.TraceInformation($"{nameof(UpdaterService)}: {message}");
    }
}
