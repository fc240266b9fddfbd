/*
 * Models one backup task bound to a task-manager profile and a backup storage, delegating
 * state-dependent operations to an ITaskStrategy chosen by its BackupTaskState. Assigning
 * TaskState asks the strategy factory for a new strategy, moves the event subscriptions to it and
 * disposes the old one, so State, Statistics and Settings read whichever strategy is current.
 * Strategy events are re-raised as the task's own events, and a deletion reported by the strategy
 * switches the task to Deleted. The nested StorageProvider resolves the storage by id and reports
 * when the provider's list yields a different instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.UI.Backup.Models.Tasks.Strategies;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using BackupInfo = NorveVia.Platform.NativeInterop.Eka.Backup.BackupInfo;

namespace NorveVia.Kis.UI.Backup.Models.Tasks
{
    public abstract class TaskBase : IDisposable
    {
        #region events

        /// <summary>
        /// Each event starts with an empty handler, so the private forwarding methods can raise it
        /// when nobody has subscribed.
        /// </summary>
        public event Action<string, ProfileState, ProfileState> ProfileStateChanged =
            (s, oldState, newState) => { };

        public event EventHandler StatisticsChanged = (taskStatistics, args) => { };

        public event EventHandler Changed = (task, args) => { };

        public event EventHandler<TasksStorageChangedArgs> StorageChanged =
            (oldStorage, newStorage) => { };

        #endregion

        #region fields

        private readonly StorageProvider _storageProvider;
        private readonly ITaskManager _taskManager;
        private readonly StrategyFactory _strategyFactory;
        private ITaskStrategy _strategy;
        private BackupTaskState _state;

        #endregion


        #region constructors

        /// <summary>
        /// Runs before both protected constructors. The factory must exist before TaskState is
        /// assigned, because the setter builds the first strategy through it, and the protected
        /// constructors then read Settings, which needs that strategy.
        /// </summary>
        private TaskBase(
            string profileName,
            ITaskManager taskManager,
            Func<TaskBase, StrategyFactory> strategyFactoryFunc)
        {
            ProfileName =
                Guard.EnsureArgumentIsNotNullOrEmpty(profileName, "profileName must not be null or empty", "profileName");
            _taskManager = Guard.EnsureArgumentIsNotNull(taskManager);
            // The delegate receives the task under construction; Tracer and the strategy are not
            // yet set when it runs.
            _strategyFactory =
                Guard.EnsureArgumentIsNotNull(strategyFactoryFunc)(this);
            Tracer = ComponentTracer.Get("Backup", this);

            // _strategy is still null here, so the setter builds a Real strategy even if _state
            // already equals Real.
            TaskState = BackupTaskState.Real;
        }

        protected TaskBase(
            string profileName,
            ITaskManager taskManager,
            BackupStorageProvider storageProvider,
            Func<TaskBase, StrategyFactory> strategyFactoryFunc) : this(profileName, taskManager, strategyFactoryFunc)
        {
            Guard.ArgumentIsNotNull(storageProvider);

            // The storage id comes from the settings of the Real strategy built above, and the
            // storage itself is looked up lazily by that id.
            var storageId = Settings.StorageGUID;
            _storageProvider = new StorageProvider(storageProvider, storageId);
            _storageProvider.StorageChanged += OnStorageChanged;

            Tracer.TraceInformation($"Created backup task {profileName} with storage id {storageId}");
        }
        protected TaskBase(
            string profileName,
            ITaskManager taskManager,
            BackupStorageProvider storageProvider,
            Models.Storages.Storage storage,
            Func<TaskBase, StrategyFactory> strategyFactoryFunc) : this(profileName, taskManager, strategyFactoryFunc)
        {
            Guard.ArgumentIsNotNull(storageProvider);
            Guard.ArgumentIsNotNull(storage);

            // The storage instance is supplied directly and its id is taken from it, so the first
            // access does no lookup.
            _storageProvider = new StorageProvider(storageProvider, storage);
            _storageProvider.StorageChanged += OnStorageChanged;
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Detaches from the strategy before disposing it, so its events no longer call into this
        /// task. It then disposes the storage tracker, which stops following the provider's list.
        /// </summary>
        public void Dispose()
        {
            if (_strategy != null)
            {
                _strategy.ProfileStateChanged -= OnProfileStateChanged;
                _strategy.StatisticsChanged -= OnStatisticsChanged;
                _strategy.SettingsModified -= OnSettingsModified;
                _strategy.ProfileDeleted -= OnProfileDeleted;
                _strategy.Dispose();
            }

            _storageProvider.StorageChanged -= OnStorageChanged;
            _storageProvider.Dispose();
        }

        #endregion

        #region public properties

        /// <summary>
        /// May trigger the lazy lookup by StorageId, and yields null when no listed storage has
        /// that id.
        /// </summary>
        public Models.Storages.Storage Storage => _storageProvider.Storage;

        public void ResetStorage(Models.Storages.Storage storage) => _storageProvider.Reset(storage);

        public string StorageId => _storageProvider.StorageId;

        public string ProfileName { get; }

        /// <summary>
        /// These properties read the current strategy on every access, so after a switch to Deleted
        /// they report that strategy's values.
        /// </summary>
        public ProfileState State => _strategy.State;

        public double Completion => Statistics.Completion;

        public bool IsRunning => State.IsRunning();

        public bool IsActive => IsRunning && !IsStopping;

        public bool IsStopping => State == ProfileState.Stopping;

        public bool IsCompleted => State == ProfileState.Completed;

        public bool IsPaused => State == ProfileState.Paused;

        public bool IsStopped => State == ProfileState.Stopped;

        public bool IsFailed => State == ProfileState.Failed;

        public bool IsFinished => State.IsFinished();

        public DateTime StartTime => DateTimeConverter.DateTimeFrom(Statistics.StartTime).ToLocalTimeSafe();

        public bool HasLastStopTime => DateTimeConverter.IsValidTime(Statistics.FinishTime);

        public string BackupId => Settings.Backup.ID;

        public string TaskName
        {
            get { return Settings.Backup.Name; }
            set { InternalSetTaskName(value); }
        }

        public DateTime LastStopTime => DateTimeConverter.DateTimeFrom(Statistics.FinishTime).ToLocalTimeSafe();

        public ResultCode LastRunTaskResult => _strategy.LastError;

        /// <summary>
        /// Zero when the statistics start time is invalid. While running it is now minus StartTime,
        /// so a start at 10:00 read at 10:05 gives 5 minutes. Once stopped with a valid finish at
        /// 10:20 it gives 20 minutes; with no valid finish time it stays zero.
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get
            {
                TimeSpan elapsedTime = TimeSpan.Zero;
                if (DateTimeConverter.IsValidTime(Statistics.StartTime))
                {
                    if (IsRunning)
                    {
                        elapsedTime = DateTime.Now.TruncateMilliseconds() - StartTime;
                    }
                    else if (HasLastStopTime)
                    {
                        elapsedTime = LastStopTime - StartTime;
                    }
                }

                return elapsedTime;
            }
        }

        public BackupStatistics Statistics => _strategy.Statistics;

        /// <summary>
        /// Does nothing when the value is unchanged and a strategy exists; otherwise it stores the
        /// value and swaps strategies. Setting Deleted again, for example from OnProfileDeleted
        /// after DeleteAsync, therefore builds no new strategy.
        /// </summary>
        public BackupTaskState TaskState
        {
            get { return _state; }
            set
            {
                if (_strategy == null || _state != value)
                {
                    Tracer.TraceInformation($"State was changed: old value = {_state}, new value = {value}");

                    _state = value;
                    UpdateStrategy(_state);
                }
            }
        }

        public BackupStatistics GetStatistics()
        {
            return _strategy.GetStatistics();
        }

        /// <summary>
        /// An explicit cast, so settings of a different type make this throw.
        /// </summary>
        public FileSyncProfile Settings => (FileSyncProfile)_strategy.GetSettings().settings;

        #endregion

        #region public methods

        public uint GetCurrentSessionId()
        {
            ProfileBase profileBase = new ProfileBase();
            Tracer.TraceInformation($"Trying to get current session id for {TaskName}");

            _taskManager.TryGetProfileInfo(BaseProfile, ProfileName, out profileBase,
                out ProfileErrorResult error);

            Tracer.TraceInformation($"Current session id of task is received. SessionId = {profileBase.id}");

            return profileBase.id;
        }

        public void Start() => _strategy.Start();

        public void Stop() => _strategy.Stop();

        public void Pause() => _strategy.Pause();

        public void Resume() => _strategy.Resume();

        /// <summary>
        /// Returns at once when the task is already Deleted, so repeated calls do nothing. The
        /// profile is deleted immediately unless backup data must be removed from a real storage;
        /// in that case removal runs on a pool thread and the deletion follows it.
        /// </summary>
        public void DeleteAsync(bool removeBackupData = false)
        {
            if (TaskState == BackupTaskState.Deleted) return;

            Tracer.TraceInformation($"Mark task as deleted, {ProfileName}, BackupId={BackupId}, {Storage}");

            // Read before switching state, because afterwards Settings comes from the strategy
            // built for Deleted.
            var backupId = BackupId;
            // From here on _strategy is whatever the factory returns for Deleted, and its
            // DeleteProfile is what runs below.
            TaskState = BackupTaskState.Deleted;

            if (removeBackupData && Storage != null && Storage.IsRealStorage())
            {
                // The continuation runs whether removal succeeded or failed. A failure is only
                // traced, and the profile is still deleted and the task disposed.
                Task.Run(() => Storage.RemoveBackupDataFromStorage(backupId))
                    .ContinueWith(t => 
                    {
                        if (t.IsFaulted)
                            Tracer.TraceInformation($"Failed to remove backup data of {ProfileName}, BackupId={backupId}: {t.Exception}");
                        _strategy.DeleteProfile();
                        Dispose();
                    });
            }
            else
            {
                _strategy.DeleteProfile();
                Dispose();
            }
        }

        /// <summary>
        /// Deep-copies the current Cfg so settingsModifier edits a copy, then writes the modified
        /// profile back and applies it. additionalAction and Changed run only on Ok.
        /// OperationCancelled is returned without them, and other strategy codes throw.
        /// </summary>
        public BackupError ApplySettings(Action<Cfg, FileSyncProfile> settingsModifier,
            [NotNull] Action additionalAction)
        {
            Tracer.TraceInformation("Trying to apply the task settings");
            Cfg cfg = (Cfg)GetSettings().DeepCopyStruct();
            var settings = (FileSyncProfile)cfg.settings;
            settingsModifier(cfg, settings);
            cfg.settings = settings;
            var res = ApplySettings(cfg);
            Tracer.TraceInformation($"Applying of the task settings, result = {res}");
            if (res == BackupError.Ok)
            {
                additionalAction();
                OnChanged();
            }

            return res;
        }

        /// <summary>
        /// Null with no storage or a dummy storage. Otherwise it returns the first backup in the
        /// storage whose Id equals BackupId, or null if none does.
        /// </summary>
        public BackupInfo GetBackupInfo()
        {
            if (Storage == null || Storage.IsDummyStorage())
                return null;

            return Storage.GetEkaBackupTasks().FirstOrDefault(backupInfo => backupInfo.Id == BackupId);
        }

        #endregion

        #region protected properties

        protected ComponentTracer Tracer { get; }

        #endregion

        #region protected methods
        /// <summary>
        /// Ok and OperationCancelled map to their BackupError namesakes, and any other code throws
        /// UnexpectedValueException.
        /// </summary>
        protected BackupError ApplySettings(Cfg cfg)
        {
            Guard.ArgumentIsNotNull(cfg);
            var res = _strategy.ApplySettings(cfg);
            return res switch
            {
                PragueErrorCode.OperationCancelled => BackupError.OperationCancelled,
                PragueErrorCode.Ok => BackupError.Ok,
                _ => throw new UnexpectedValueException(res)
            };
        }

        protected Cfg GetSettings() => _strategy.GetSettings();

        protected abstract ProfileName BaseProfile { get; }

        /// <summary>
        /// Called by the TaskName setter. The getter reads Settings.Backup.Name, so the name shows
        /// only once the strategy's settings change.
        /// </summary>
        protected abstract void InternalSetTaskName(string taskName);

        #endregion

        #region private methods

        private void OnChanged() => Changed(this, EventArgs.Empty);

        private void OnStatisticsChanged(object sender, EventArgs args) => StatisticsChanged(this, args);

        private void OnProfileStateChanged(string profileName, ProfileState oldState, ProfileState newState) =>
            ProfileStateChanged(profileName, oldState, newState);

        private void OnSettingsModified(object sender, EventArgs e) => OnChanged();

        private void OnStorageChanged(object sender, TasksStorageChangedArgs args) => StorageChanged(this, args);

        /// <summary>
        /// Only the current strategy is subscribed, so switching to Deleted replaces and disposes
        /// the very strategy raising this event.
        /// </summary>
        private void OnProfileDeleted(object sender, EventArgs args)
        {
            Tracer.TraceInformation($"Backup task with profile {ProfileName} deleted");
            TaskState = BackupTaskState.Deleted;
        }

        /// <summary>
        /// Unsubscribes and disposes the previous strategy before creating the next, so only one
        /// strategy at a time forwards events to this task.
        /// </summary>
        private void UpdateStrategy(BackupTaskState state)
        {
            if (_strategy != null)
            {
                _strategy.ProfileStateChanged -= OnProfileStateChanged;
                _strategy.StatisticsChanged -= OnStatisticsChanged;
                _strategy.SettingsModified -= OnSettingsModified;
                _strategy.ProfileDeleted -= OnProfileDeleted;
                _strategy.Dispose();
            }

            _strategy = _strategyFactory.Create(state);

            _strategy.ProfileStateChanged += OnProfileStateChanged;
            _strategy.StatisticsChanged += OnStatisticsChanged;
            _strategy.SettingsModified += OnSettingsModified;
            _strategy.ProfileDeleted += OnProfileDeleted;
        }

        #endregion

        #region private classes

        /// <summary>
        /// Keeps the storage id and a lazily resolved instance, follows the backup storage
        /// provider's list changes, and raises StorageChanged when the list yields a different
        /// instance for the id.
        /// </summary>
        private sealed class StorageProvider : IDisposable
        {
            #region events

            public event EventHandler<TasksStorageChangedArgs> StorageChanged =
                (oldStorage, newStorage) => { };

            #endregion
            #region fields

            /// <summary>
            /// Guards replacing _storage together with StorageId. Reads of Storage and StorageId do
            /// not take it.
            /// </summary>
            private readonly object _lockObject = new();
            private readonly BackupStorageProvider _storageProvider;
            private Lazy<Models.Storages.Storage> _storage;

            #endregion

            #region constructors
            public StorageProvider(
                BackupStorageProvider storageProvider,
                Models.Storages.Storage storage) : this(storageProvider, storage.StorageId, storage)
            {
            }

            public StorageProvider(
                BackupStorageProvider storageProvider,
                string storageId,
                Models.Storages.Storage storage = null)
            {
                StorageId = storageId;

                // Without a given instance, the first read of Storage searches the provider's list
                // by id; a given instance is used as is.
                _storage = storage == null ?
                    new Lazy<Models.Storages.Storage>(GetStorage) :
                    new Lazy<Models.Storages.Storage>(storage);
                _storageProvider = Guard.EnsureArgumentIsNotNull(storageProvider);
                _storageProvider.StoragesListChanged += OnStoragesListChanged;
            }
            #endregion

            #region public properties

            public Models.Storages.Storage Storage => _storage.Value;

            public string StorageId { get; private set; }

            /// <summary>
            /// The id is taken from the given storage, so a null storage throws here. No
            /// StorageChanged is raised.
            /// </summary>
            public void Reset(Models.Storages.Storage storage)
            {
                lock (_lockObject)
                {
                    StorageId = storage.StorageId;
                    _storage = new Lazy<Models.Storages.Storage>(() => storage);
                }
            }

            #endregion

            #region IDisposable
            public void Dispose()
            {
                _storageProvider.StoragesListChanged -= OnStoragesListChanged;
            }
            #endregion

            #region events handlers
            /// <summary>
            /// Looks up the storage for the current id outside the lock. If none is found nothing
            /// changes, and if it is the instance already held the handler returns. Otherwise it
            /// replaces storage and id, then raises StorageChanged after leaving the lock, with the
            /// previously held storage as OldStorage and the found one as NewStorage.
            /// </summary>
            private void OnStoragesListChanged(object o, EventArgs eventArgs)
            {
                Models.Storages.Storage oldStorage = null;
                Models.Storages.Storage storage = null;
                var newStorage = GetStorage();
                lock (_lockObject)
                {
                    if (newStorage != null)
                    {
                        // Reading Value forces the lazy lookup if it has not run yet, so the
                        // comparison uses a resolved instance.
                        storage = _storage.Value;
                        if (ReferenceEquals(newStorage, storage)) return;
                        oldStorage = newStorage;
                        _storage = new Lazy<Models.Storages.Storage>(newStorage);
                        StorageId = newStorage.StorageId;
                    }
                }

                if (oldStorage != null)
                {
                    StorageChanged(this, new TasksStorageChangedArgs(storage, oldStorage));
                }
            }
            #endregion

            #region private methods
            /// <summary>
            /// Matches ids case-insensitively, so "ABC" finds a storage listed as "abc". It returns
            /// null when none matches.
            /// </summary>
            private Models.Storages.Storage GetStorage() =>
                _storageProvider.GetStorages()
                    .FirstOrDefault(storage => storage.StorageId.Equals(StorageId, StringComparison.OrdinalIgnoreCase));
            #endregion
        }
        #endregion
    }
}
