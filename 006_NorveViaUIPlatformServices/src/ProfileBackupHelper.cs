/*
 * Tracks one backup profile held by the task manager and turns its native events into .NET events
 * for UI code. The constructor reads the initial state, creates a one-second thread-pool timer and
 * subscribes to profile and idle events; Dispose removes those subscriptions and disposes the
 * timer. Statistics and settings are cached under _locker, and the state, settings and modify
 * handlers clear these caches and raise events so listeners read fresh values. The timer runs only
 * while the profile is neither deleting nor deleted and the idle provider does not report idle,
 * and each tick invalidates statistics. Once deletion starts, _deleting makes later handlers
 * return early, and IsProfileDeleted is set later on the UI thread.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.UI.Platform.Services
{
    /// <summary>
    /// Helper class for backup profiles.
    /// Gives the control for SV profiles.
    /// </summary>
    public sealed class ProfileBackupHelper : ProfileHelperBase, IDisposable
    {
        /// <summary>
        /// These names match the numeric Stage field of BackupStatistics and are used only to cast
        /// it for readable trace output.
        /// </summary>
        private enum BackupTaskStage : int
        {
            Undefined = 0,
            Starting = 1,
            CalculatingSize = 2,
            ProcessingFiles = 3,
            Cleanup = 4,
            Paused = 5,
        };

        /// <summary>
        /// Null means the next Statistics read queries the task manager; it is set and cleared only
        /// under _locker.
        /// </summary>
        private BackupStatistics _statisticsCache;
        private readonly ITimer _statisticsTimer;

        /// <summary>
        /// Goes through Statistics, so reading it can trigger a task manager query when the cache
        /// is empty.
        /// </summary>
        public uint LastError => (uint)Statistics.LastError;

        /// <summary>
        /// Fires after profile state change.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
        public event Action<string, ProfileState, ProfileState> ProfileStateChanged = (_, _, _) => { };

        /// <summary>
        /// Fires when settings changed.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
        public event EventHandler SettingsModified = (_, _) => { };

        /// <summary>
        /// Fires when execution statistics changed.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
        public event EventHandler StatisticsChanged = (_, _) => { };

        /// <summary>
        /// Fires when the profile is deleted.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
        public event EventHandler ProfileDeleted = (_, _) => { };

        public ProfileBackupHelper(
            ITaskManager taskManager,
            IProfileProductEvents productEvents,
            string profileNativeName,
            ComponentTracer tracer,
            IdleStateProvider idleStateProvider)
            : base(taskManager, productEvents, profileNativeName, tracer, idleStateProvider)
        {
            Guard.ArgumentIsNotNull(productEvents);

            // Only the state is taken from this query; LastError is read from statistics instead.
            ProfileBase profile = _taskManager.GetProfileInfo<ProfileBase>(_profileName, profileNativeName);
            State = (ProfileState)profile.state;

            // Statistics shouldn't be requested before we've subscribed to the events
            _statisticsTimer = TimerFactory.CreateOnTp(RefreshStatistics, TimeSpan.FromSeconds(1));

            // The timer already exists before these subscriptions, so an early event that reaches
            // UpdateStatisticsTimerState finds a timer to set.
            _eventsFilter.ProfileStateChanged += OnProfileStateChanged;
            _eventsFilter.ProfileSettingsModified += OnProfileSettingsModified;
            _eventsFilter.ProfileModified += OnProfileModified;
            _eventsFilter.ProfileDeleted += OnProfileDeleted;

            // Both idle transitions re-evaluate whether the statistics timer should run.
            _idleStateProvider.IdleStarted += OnIdleStarted;
            _idleStateProvider.IdleStopped += OnIdleStopped;

            TraceInfo($"State={State}");
        }

        public void Dispose()
        {
            TraceInfo();

            _eventsFilter.ProfileStateChanged -= OnProfileStateChanged;
            _eventsFilter.ProfileSettingsModified -= OnProfileSettingsModified;
            _eventsFilter.ProfileModified -= OnProfileModified;
            _eventsFilter.ProfileDeleted -= OnProfileDeleted;

            _idleStateProvider.IdleStarted -= OnIdleStarted;
            _idleStateProvider.IdleStopped -= OnIdleStopped;

            // The timer is disposed after unsubscribing, so later profile or idle events no longer
            // call UpdateStatisticsTimerState on it.
            _statisticsTimer.Dispose();
        }

        /// <summary>
        /// Filled in from tasks of task manager.
        /// </summary>
        public BackupStatistics Statistics
        {
            get
            {
                lock (_locker)
                {
                    // An empty BackupStatistics returned after a failed query is cached as well
                    // and stays until OnStatisticsChanged clears the cache.
                    return _statisticsCache ?? (_statisticsCache = GetStatistics());
                }
            }
        }

        /// <summary>
        /// Bypasses the cache and queries the task manager on every call; on failure it returns a
        /// new default object, never null.
        /// </summary>
        public BackupStatistics GetStatistics()
        {
            if (_taskManager.TryGetProfileInfo(_profileName, _profileNativeName, out BackupStatistics backupStatistics, out ProfileErrorResult validityError))
            {
                TraceInfo(
                    "statistics updated Stage={0} Completion={1}% Errors={2} TotalFiles={3} TotalSize={4} FilesProcessed={5} SkippedFiles={6} CurObjectProgress={7}",
                    (BackupTaskStage)backupStatistics.Stage,
                    backupStatistics.Completion,
                    backupStatistics.Errors,
                    backupStatistics.TotalFiles,
                    backupStatistics.TotalSize,
                    backupStatistics.FilesProcessed,
                    backupStatistics.SkippedFiles,
                    backupStatistics.CurObjectProgress);
            }
            else
            {
                backupStatistics = new BackupStatistics();
                TraceInfo($"There was a problem when getting statistics from Task Manager. Error={validityError}");
            }

            return backupStatistics;
        }

        public Cfg GetSettings()
        {
            // IsProfileDeleted is set asynchronously on the UI thread, so a call made just after
            // the deletion event can still pass this check.
            Guard.Assert(!IsProfileDeleted, $"!IsProfileDeleted ProfileName={_profileNativeName} (profile is deleted)");

            Cfg profileSettings;
            lock (_locker)
            {
                if (_settingsCache != null)
                    return _settingsCache;

                if (_taskManager.TryGetProfileInfo(_profileName, _profileNativeName, out Profile profile, out ProfileErrorResult profileError))
                {
                    profileSettings = (Cfg)profile.Profile1.DeepCopyStruct();
                    // The settings payload may be null, which is why the trace below reads it with
                    // null-conditional access.
                    FileSyncProfile settings = (FileSyncProfile)profileSettings.settings;

                    TraceInfo(
                        "Get profile info for {0}, State={1},  StorageGUID={2} Backup.ID={3} Backup.Name='{4}' completion: {5}%, start time {6}, finish time {7}",
                        nameof(GetSettings),
                        _profileNativeName,
                        (ProfileState)profile.state,
                        settings?.StorageGUID,
                        settings?.Backup?.ID,
                        settings?.Backup?.Name,
                        ((TaskStatistics)profile.statistics).Completion,
                        ((TaskStatistics)profile.statistics).StartTime.IsValidTime() ? ((TaskStatistics)profile.statistics).StartTime.DateTimeFrom().ToLocalTimeSafe() : default,
                        ((TaskStatistics)profile.statistics).FinishTime.IsValidTime() ? ((TaskStatistics)profile.statistics).FinishTime.DateTimeFrom().ToLocalTimeSafe() : default);
                }
                else
                {
                    // On failure a copy of DummySettings is cached, so later calls return it until
                    // a settings or modify event clears the cache.
                    profileSettings = (Cfg)BackupProfileConstants.DummySettings.DeepCopyStruct();
                    TraceInfo($"There was a problem when getting settings from Task Manager. Error={profileError}");
                }

                return _settingsCache = profileSettings;
            }
        }

        private void OnProfileStateChanged(
            object sender,
            PragueMessageArgs<ProfileBase> args)
        {
            ProfileState oldState = State;
            // State is updated before the _deleting check, so it follows the native state even
            // while the profile is being deleted.
            ProfileState newState = State = (ProfileState)args.Message.state;
            if (_deleting)
            {
                TraceInfo("state changing ignored while profile deleting (oldState={0}, newState={1})", oldState, newState);
                return;
            }

            TraceInfo("state changed from {0} to {1}", oldState, newState);
            // Every state change re-evaluates the timer, even though the timer condition does not
            // depend on the state itself.
            UpdateStatisticsTimerState();

            // Only handle this event before worker thread proccesses new state
            // inside Statistics property just after stop execution.
            // This is very unlikely case because worker thread should receive
            // main thread's messages first, but if it is not occured
            // worker thread will get new state only after it receivs
            // at least one update message after the current one.
            if (oldState.IsRunning() && !newState.IsRunning())
                OnStatisticsChanged();

            // Listeners hear the state change between the two statistics invalidations: for
            // Running to stopped, the cache is cleared and StatisticsChanged raised first; for
            // stopped to Running, this event comes first.
            ProfileStateChanged(_profileNativeName, oldState, newState);

            // Only handle this event after worker thread proccesses new state
            // inside Statistics property just after start execution.
            // The worker thread will receive the new state here.
            if (!oldState.IsRunning() && newState.IsRunning())
                OnStatisticsChanged();
        }

        /// <summary>
        /// No comparison with earlier settings is made: the cache is dropped and SettingsModified
        /// is raised even when nothing actually changed.
        /// </summary>
        private void OnProfileSettingsModified(object sender, PragueMessageArgs<ProfileBase> pragueMessageArgs)
        {
            if (_deleting)
            {
                TraceInfo("settings changing ignored while profile deleting");
                return;
            }

            lock (_locker)
            {
                TraceInfo("OnProfileSettingsModified");
                _settingsCache = null;
            }
            SettingsModified(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handled the same way as a settings change, so listeners subscribe to one event for both.
        /// </summary>
        private void OnProfileModified(object sender, PragueMessageArgs<ProfileBase> pragueMessageArgs)
        {
            if (_deleting)
            {
                TraceInfo("modifying event ignored while profile deleting");
                return;
            }

            lock (_locker)
            {
                TraceInfo(nameof(OnProfileModified));
                _settingsCache = null;
            }

            SettingsModified(this, EventArgs.Empty);
        }

        private void OnProfileDeleted(object sender, EventArgs args)
        {
            TraceInfo("Profile was deleted");
            // With _deleting set, UpdateStatisticsTimerState computes false and stops the timer,
            // and later state, settings and statistics handlers return early.
            _deleting = true;
            UpdateStatisticsTimerState();
            // Until this UI-thread callback runs, _deleting is the only flag showing the deletion.
            Executers.InUiAsync(() => IsProfileDeleted = true);
            ProfileDeleted(this, EventArgs.Empty);
        }

        private void OnIdleStarted(object sender, EventArgs args) => UpdateStatisticsTimerState();
        private void OnIdleStopped(object sender, EventArgs args) => UpdateStatisticsTimerState();
        private void RefreshStatistics() => OnStatisticsChanged();

        /// <summary>
        /// Shared by timer ticks and run start or stop; it clears the cache so the next Statistics
        /// read queries again.
        /// </summary>
        private void OnStatisticsChanged()
        {
            if (_deleting)
                return;

            lock (_locker)
            {
                _statisticsCache = null;
            }

            StatisticsChanged(this, EventArgs.Empty);
        }

        private void UpdateStatisticsTimerState()
        {
            // For example, when IsIdle becomes true the timer stops, and when idle ends it
            // restarts only if neither deletion flag is set.
            bool need = !_deleting && !IsProfileDeleted && !_idleStateProvider.IsIdle;
            _statisticsTimer.Set(need);
        }
    }
}
