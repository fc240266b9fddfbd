using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.UI.Platform.Services
{
    /// <summary>
    /// Helper class for avz profiles.
    /// Gives the control for PM profiles.
    /// </summary>
    public sealed class ProfileAvzHelper : ProfileHelperBase, IDisposable
    {
        /// <summary>
        /// Cleared to null by OnStatisticsChanged and rebuilt lazily by Statistics, so the task
        /// manager is queried at most once per refresh tick.
        /// </summary>
        private AVZScanStatistics _statisticsCache;
        private readonly ITimer _statisticsTimer;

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

        /// <summary>
        /// Reads the initial state and last error synchronously, so State is valid before any
        /// change event can arrive.
        /// </summary>
        public ProfileAvzHelper(
            ITaskManager taskManager,
            IProfileProductEvents productEvents,
            string profileNativeName,
            ComponentTracer tracer,
            IdleStateProvider idleStateProvider)
            : base(taskManager, productEvents, profileNativeName, tracer, idleStateProvider)
        {
            Guard.ArgumentIsNotNull(productEvents);

            // Throws or fails inside the task manager if the profile cannot be read; unlike the
            // statistics path there is no fallback here.
            ProfileBase profile = _taskManager.GetProfileInfo<ProfileBase>(_profileName, profileNativeName);
            State = (ProfileState)profile.state;
            LastError = (PragueErrorCode)profile.lastErr;

            _eventsFilter.ProfileStateChanged += OnProfileStateChanged;
            _eventsFilter.ProfileSettingsModified += OnProfileSettingsModified;
            _eventsFilter.ProfileModified += OnProfileModified;
            _eventsFilter.ProfileDeleted += OnProfileDeleted;

            _idleStateProvider.IdleStarted += OnIdleStarted;
            _idleStateProvider.IdleStopped += OnIdleStopped;

            // The timer fires RefreshStatistics every second once enabled; it only runs while
            // UpdateStatisticsTimerState allows it.
            _statisticsTimer = TimerFactory.CreateOnTp(RefreshStatistics, TimeSpan.FromSeconds(1));

            TraceInfo($"State={State}");
        }

        /// <summary>
        /// Unsubscribes from every source the constructor attached to, so a disposed helper
        /// receives no further events.
        /// </summary>
        public void Dispose()
        {
            TraceInfo();

            _eventsFilter.ProfileStateChanged -= OnProfileStateChanged;
            _eventsFilter.ProfileSettingsModified -= OnProfileSettingsModified;
            _eventsFilter.ProfileModified -= OnProfileModified;
            _eventsFilter.ProfileDeleted -= OnProfileDeleted;

            _idleStateProvider.IdleStarted -= OnIdleStarted;
            _idleStateProvider.IdleStopped -= OnIdleStopped;

            // Stops the timer but does not dispose it.
            _statisticsTimer.Stop();
        }

        public PragueErrorCode LastError { get; private set; }

        /// <summary>
        /// Filled in from tasks of task manager.
        /// </summary>
        public AVZScanStatistics Statistics
        {
            get
            {
                // Lock-free fast path: a non-null cache is returned without taking the lock. A
                // reader may briefly see the previous snapshot while another thread is clearing
                // it.
                var res = _statisticsCache;
                if (res != null)
                    return res;

                lock (_locker)
                {
                    // Double-check under the lock so that concurrent readers after an invalidation
                    // trigger only one task manager query.
                    return _statisticsCache ?? (_statisticsCache = UpdateStatistics());
                }
            }
        }

        /// <summary>
        /// Gets the profile settings.
        /// Always returns <see cref="Cfg"/> class, because
        /// the type of <see cref="ProfileAvzHelper"/> helper is AVZ.
        /// </summary>
        public Cfg GetSettings()
        {
            // Settings must not be requested after deletion has been published to the UI thread.
            Guard.Assert(!IsProfileDeleted, $"!IsProfileDeleted ProfileName={_profileNativeName} (profile is deleted)");

            lock (_locker)
            {
                if (_settingsCache != null)
                    return _settingsCache;

                Profile profile = _taskManager.GetProfileInfo<Profile>(_profileName, _profileNativeName);
                // Deep copy so callers editing the returned Cfg never alter the profile struct
                // held by the task manager. The cast assumes an AVZ profile.
                Cfg profileSettings = (Cfg)profile.Profile1.DeepCopyStruct();
                AVZScanSettings scan = (AVZScanSettings)profileSettings.settings;
                // The built Profile hands its statistics as a PragueStruct, as ProfileHelper reads it.
                TaskStatistics statistics = (TaskStatistics)profile.statistics;

                TraceInfo(
                    "Get profile info for {0}, State={1}, ScriptMode={2} Script={3} ScriptBase='{4}' completion: {5}%, start time {6}, finish time {7}",
                    _profileNativeName,
                    (ProfileState)profile.state,
                    scan?.ScriptMode,
                    scan?.Script,
                    scan?.ScriptBase,
                    statistics.Completion,
                    statistics.StartTime.IsValidTime() ? statistics.StartTime.DateTimeFrom().ToLocalTimeSafe() : default,
                    statistics.FinishTime.IsValidTime() ? statistics.FinishTime.DateTimeFrom().ToLocalTimeSafe() : default);

                // Cached until a settings or profile modification event clears it.
                return _settingsCache = profileSettings;
            }
        }

        /// <summary>
        /// The state is recorded even while deleting, so State stays current, but no events are
        /// raised.
        /// </summary>
        private void OnProfileStateChanged(
            object sender,
            PragueMessageArgs<ProfileBase> args)
        {
            ProfileState oldState = State;
            ProfileState newState = State = (ProfileState)args.Message.state;

            if (_deleting)
            {
                TraceInfo($"state changing ignored while profile deleting (oldState={oldState}, newState={newState})");
                return;
            }

            LastError = (PragueErrorCode)args.Message.lastErr;
            TraceInfo($"state changed from {oldState} to {newState}. LastError={LastError}");

            // A state change can also enable or disable the timer, which depends on deletion and
            // idle state.
            UpdateStatisticsTimerState();

            // Only handle this event before worker thread proccesses new state
            // inside Statistics property just after stop execution.
            // This is very unlikely case because worker thread should receive
            // main thread's messages first, but if it is not occured
            // worker thread will get new state only after it receivs
            // at least one update message after the current one.
            if ((oldState.IsRunning()) && (!newState.IsRunning()))
            {
                // Invalidated before subscribers see the state change, so handlers reading
                // Statistics get post-stop values.
                OnStatisticsChanged();
            }

            ProfileStateChanged(_profileNativeName, oldState, newState);

            // Only handle this event after worker thread proccesses new state
            // inside Statistics property just after start execution.
            // The worker thread will receive the new state here.
            if ((!oldState.IsRunning()) && (newState.IsRunning()))
            {
                // Invalidated after subscribers react, so the start transition is seen first and
                // statistics follow it.
                OnStatisticsChanged();
            }
        }

        private void OnProfileSettingsModified(object sender, PragueMessageArgs<ProfileBase> pragueMessageArgs)
        {
            if (_deleting)
            {
                TraceInfo("settings changing ignored while profile deleting");
                return;
            }

            /* 
             * This class doesn't have enough data to compare the received settings. 
             * For example, we should modify the twоStepScan depending on withoutScan (PackedFilesLvl). 
             * The received message can contains modified settings(twоStepScan), 
             * but we don't know what exactly configuration(withoutScan) was before this event.
             * SettingsModified event will be fired anyway (even if no changes was really occured)
             * so the superior code should work properly in such case.
             * This work well for one process update (van), but a second process (gui) received wrong messages.
             * As the result, interface was correct for a short while (before updating for this message).
             */

            lock (_locker)
            {
                TraceInfo("OnProfileSettingsModified");
                // Dropping the cache forces the next GetSettings call to re-read the profile. The
                // event is raised outside the lock so handlers cannot deadlock against it.
                _settingsCache = null;
            }

            SettingsModified(this, EventArgs.Empty);
        }

        private void OnProfileModified(object sender, PragueMessageArgs<ProfileBase> pragueMessageArgs)
        {
            if (_deleting)
            {
                TraceInfo("modifying event ignored while profile deleting");
                return;
            }

            /* 
             * This class doesn't have enough data to compare the received settings. 
             * For example, we should modify the twоStepScan depending on withoutScan (PackedFilesLvl). 
             * The received message can contains modified settings(twоStepScan), 
             * but we don't know what exactly configuration(withoutScan) was before this event.
             * SettingsModified event will be fired anyway (even if no changes was really occured)
             * so the superior code should work properly in such case.
             * This work well for one process update (van), but a second process (gui) received wrong messages.
             * As the result, interface was correct for a short while (before updating for this message).
             */

            lock (_locker)
            {
                TraceInfo("OnProfileModified");
                _settingsCache = null;
            }

            SettingsModified(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs on the event thread. IsProfileDeleted is set later on the UI thread, so _deleting
        /// is the immediate guard for every other handler.
        /// </summary>
        private void OnProfileDeleted(object sender, EventArgs args)
        {
            TraceInfo();
            _deleting = true;
            // Disables the timer at once because _deleting is already true.
            UpdateStatisticsTimerState();
            Executers.InUiAsync(() => IsProfileDeleted = true);
            ProfileDeleted(this, EventArgs.Empty);
        }

        private void OnIdleStarted(object sender, EventArgs args) => UpdateStatisticsTimerState();

        private void OnIdleStopped(object sender, EventArgs args) => UpdateStatisticsTimerState();

        /// <summary>
        /// Each tick only invalidates the cache and notifies; the actual query happens when a
        /// subscriber reads Statistics.
        /// </summary>
        private void RefreshStatistics() => OnStatisticsChanged();

        private void OnStatisticsChanged()
        {
            // No statistics notifications after deletion starts, even from a timer tick that is
            // already in flight.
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
            // Refresh only while the profile exists and the user is not idle; the running state is
            // not part of this condition.
            bool need = !_deleting && !IsProfileDeleted && !_idleStateProvider.IsIdle;
            _statisticsTimer.Set(need);
        }

        private AVZScanStatistics UpdateStatistics()
        {
            if (!_taskManager.TryGetProfileInfo(_profileName, _profileNativeName, out AVZScanStatistics avzScanStatistics, out ProfileErrorResult validityError))
            {
                TraceInfo($"can't update statistics: {validityError.Message}");
                // On failure an empty statistics object is returned and cached, so readers never
                // get null.
                return new AVZScanStatistics();
            }

            TraceInfo($"statistics updated Completion={avzScanStatistics.Completion} LastEvent={avzScanStatistics.LastEvent} NeedReboot={avzScanStatistics.NeedReboot} FinishTime={avzScanStatistics.FinishTime}");
            return avzScanStatistics;
        }
    }
}
