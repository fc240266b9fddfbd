/*
 * Tracks one scan task's native profile through a shared ProfileStateCache and exposes its state,
 * last error, next run time and statistics to the UI. The constructor reads the profile once from
 * the cache, then subscribes to cache state changes and, optionally, to modifications. Each
 * matching event goes through UpdateProfile, which copies the state, switches the refresh timer on
 * or off, re-reads the schedule and raises StateChanged when the state differs. Statistics are
 * refreshed on tasks started with Task.Factory.StartNew by pulling a fresh profile from the cache,
 * either from timer ticks through a single-task factory or directly after a run ends. Start, Stop,
 * Pause and Resume forward requests to the task manager and record the converted result in
 * LastError.
 */
using System;
using NorveVia.Kis.UI.Common;
using NorveVia.UI.Common;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services.Common;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.Log;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Extensions.Theme;
using NorveVia.UI.Framework.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.SettingsConverter;

namespace NorveVia.Kis.UI.Services.Scan
{
    /// <summary>
    /// Класс-обёртка над ProfileState для задачи сканирования.
    /// </summary>
    public abstract class ScanTaskBase<TStatistics> : BaseLogic, IScanTask<TStatistics>
        where TStatistics : IScanTaskStatistic
    {
        #region Fields
        /// <summary>
        /// Интервал таймера обновления статистики профиля.
        /// </summary>
        private static readonly TimeSpan _statisticsRefreshTimerInterval = TimeSpan.FromMilliseconds(350);
        /// <summary>
        /// Optional; when null, NoActiveDisinfection returns true, so CanStart and CanStop depend
        /// only on ProfileState.
        /// </summary>
        private readonly IActiveDisinfectionWatcher _activeDisinfectionWatcher;
        private readonly ProfileStateCache _profileStateCache;
        private readonly ITimer _statisticsRefreshTimer;
        /// <summary>
        /// Built around a lambda that starts RefreshStatistics on a new task; OnTimerRefresh asks
        /// it for a task on each tick.
        /// </summary>
        private readonly SingletonTaskFactory _statisticsRefreshTaskFactory;

        #endregion Fields

        #region Public events

        /// <summary>
        /// Initialised with empty delegates so the raise sites can invoke them without a null
        /// check.
        /// </summary>
        public event Action StateChanged = delegate { };
        public event Action<ProfileState> ProfileStateChanged = delegate { };
        public event Action<TStatistics> StatisticsChanged = delegate { };
        public event Action<IScanTaskStatistic> StatisticChanged = delegate { };

        #endregion Public events

        #region Ctor

        /// <summary>
        /// The timer and task factory are created before InitProfile because InitProfile calls
        /// UpdateProfile, which switches the timer; cache subscriptions are attached only after
        /// that first read.
        /// </summary>
        protected ScanTaskBase(
            ScanTaskType scanTaskType,
            string currentProfileNativeName,
            ITaskManager taskManager,
            IActiveDisinfectionWatcher? activeDisinfectionWatcher,
            ProfileStateCache profileStateCache,
            bool subscribeOnProfileModification = true) : base("Scan")
        {
            #region Guards

            // The native name keys every cache lookup and event filter in this class, so an empty
            // name is rejected up front.
            Guard.IsNotNullOrEmpty(currentProfileNativeName);
            TaskManager = Guard.EnsureArgumentIsNotNull(taskManager);

            #endregion Guards

            ScanTaskType = scanTaskType;
            _activeDisinfectionWatcher = activeDisinfectionWatcher;
            _profileStateCache = profileStateCache;
            _statisticsRefreshTaskFactory =
                new SingletonTaskFactory(() => Task.Factory.StartNew(RefreshStatistics));
            // The timer is created by TimerFactory.CreateOnUi with a 350 ms interval and runs
            // OnTimerRefresh; UpdateStatisticsTimerState decides whether it is active.
            _statisticsRefreshTimer = TimerFactory.CreateOnUi(OnTimerRefresh, _statisticsRefreshTimerInterval);
            InitProfile(currentProfileNativeName);

            SubscribeToProfileStateChanges(_profileStateCache);
            // Passing false leaves ProfileModified unobserved, so only ProfileStateChanged events
            // update this task.
            if (subscribeOnProfileModification) { SubscribeToProfileModification(_profileStateCache); }

            if (activeDisinfectionWatcher != null)
            {
                // The handler is wrapped by WeakEventHandler.Wrap, which is also given the
                // matching unsubscribe action.
                SubscribeToActiveDisinfectionWatcher(activeDisinfectionWatcher);
            }
        }

        #endregion Ctor

        #region Public properties

        /// <summary>
        /// Имя профиля
        /// </summary>
        public ProfileName ProfileName { get; private set; }

        /// <inheritdoc/>
        public string CurrentProfileNativeName { get; private set; }

        /// <inheritdoc/>
        public uint TaskId { get; private set; }

        /// <inheritdoc/>
        public ScanTaskType ScanTaskType { get; }

        /// <inheritdoc/>
        public bool IsGroupTask { get; private set; }

        /// <inheritdoc/>
        public bool IsTemporary { get; private set; }
        /// <summary>
        /// Set once in InitProfile from the profile description; later profile updates do not
        /// change it.
        /// </summary>
        public string TaskDescription { get; private set; }

        /// <inheritdoc/>
        public bool IsRunning => ProfileState.IsRunning();

        /// <inheritdoc/>
        public bool IsNeverRun => !IsRunning && Statistic.IsNeverRun;

        /// <inheritdoc/>
        public bool IsCompleted => ProfileState == ProfileState.Completed;

        /// <inheritdoc/>
        public bool IsStopped => ProfileState == ProfileState.Stopped;

        /// <inheritdoc/>
        public bool IsPaused => ProfileState == ProfileState.Paused;

        /// <inheritdoc/>
        public bool IsFailed => ProfileState == ProfileState.Failed;

        /// <inheritdoc/>
        public bool CanStart
        {
            get
            {
                // Starting requires no active disinfection and an idle or finished state: Enabled,
                // Planned, Stopped, Completed or Failed. Paused returns false here; it is left
                // through Resume.
                var result = NoActiveDisinfection();
                if (result)
                {
                    switch (ProfileState)
                    {
                        case ProfileState.Enabled:
                        case ProfileState.Planned:
                        case ProfileState.Stopped:
                        case ProfileState.Completed:
                        case ProfileState.Failed:
                            return true;
                    }
                }

                return false;
            }
        }

        /// <inheritdoc/>
        public bool CanStop
        {
            get
            {
                // Stopping is offered for Paused, Running and RunningMalfunction when no
                // disinfection is active; transitional states such as Starting or Stopping return
                // false.
                var result = NoActiveDisinfection();
                if (result)
                {
                    switch (ProfileState)
                    {
                        case ProfileState.Paused:
                        case ProfileState.Running:
                        case ProfileState.RunningMalfunction:
                            return true;
                    }
                }

                return false;
            }
        }

        /// <inheritdoc/>
        public DateTime? NextScanTime { get; private set; }

        /// <summary>
        /// Assigned from the cast of profileBase.state in UpdateProfile, and reset to Enabled by
        /// Start.
        /// </summary>
        public ProfileState ProfileState { get; private set; }

        /// <summary>
        /// Written both by UpdateProfile from the profile's lastErr and by RequestStateChange from
        /// the native result, so it holds whichever of the two ran last.
        /// </summary>
        public SystemError LastError { get; private set; }
        /// <summary>
        /// Ok and Postponed do not count as failures, and nothing counts as failed while the
        /// task is running.
        /// </summary>
        public bool IsLastTaskFailed => !IsRunning && LastError != SystemError.Ok && LastError != SystemError.Postponed;

        /// <summary>
        /// InitProfile replaces the default value during construction; Start and ResetStatistic
        /// swap in a new instance, and RefreshStatistics updates the current one.
        /// </summary>
        public TStatistics TaskStatistic { get; private set; } = default!;
        public IScanTaskStatistic Statistic => TaskStatistic;

        #endregion Public properties

        #region Public methods

        /// <inheritdoc/>
        public PragueErrorCode Stop()
        {
            // No delay flags are passed; the native result is returned and also stored in
            // LastError.
            return RequestStateChange(TaskRequestState.Stop);
        }

        /// <inheritdoc/>
        public virtual PragueErrorCode Start()
        {
            // Resetting to Enabled and creating fresh statistics keeps figures from the previous run
            // off screen, and the next cache update will see a state change from Enabled.
            ProfileState = ProfileState.Enabled;
            TaskStatistic = CreateStatistic();
            // Unlike Stop, Pause and Resume, Start goes through ChangeState, which also sets the
            // refresh timer interval back to 350 ms after the request.
            return ChangeState(TaskRequestState.Run, _statisticsRefreshTimerInterval);
        }

        /// <inheritdoc/>
        public PragueErrorCode Pause() => RequestStateChange(TaskRequestState.Pause);

        /// <summary>
        /// Sends the same Run request as Start but keeps the current statistics and state.
        /// </summary>
        public PragueErrorCode Resume() => RequestStateChange(TaskRequestState.Run);

        /// <summary>
        /// Replaces the statistics object without raising StatisticsChanged; the next refresh fills
        /// it from the cache.
        /// </summary>
        public void ResetStatistic() { TaskStatistic = CreateStatistic(); }

        #endregion Public methods

        #region Native methods

        protected ITaskManager TaskManager { get; }

        #endregion Native methods

        #region Private methods

        /// <summary>
        /// Parses the native name into a ProfileName and reads the profile once to fill the
        /// identity fields. TaskStatistic is created before UpdateProfile because UpdateProfile may
        /// start RefreshStatistics, which uses it.
        /// </summary>
        private void InitProfile(string currentProfileNativeName)
        {
            CurrentProfileNativeName = currentProfileNativeName;
            ProfileName = ProfileNameConverter.ParseNativeName(CurrentProfileNativeName);

            var profile = _profileStateCache.GetProfile(ProfileName, CurrentProfileNativeName);
            TaskId = profile.id;
            IsGroupTask = profile.origin == 4;
            IsTemporary = profile.IsTemporary();
            TaskDescription = profile.description;
            TaskStatistic = CreateStatistic();
            UpdateProfile(profile);
            TaskStatistic.UpdateStatistic(profile);
        }

        /// <summary>
        /// Applies one profile snapshot in order: state, task id, timer, optional statistics
        /// refresh, next run time and last error, then raises StateChanged only when the state
        /// value differs from the previous one.
        /// </summary>
        private void UpdateProfile(ProfileBase profileBase)
        {
            var prevState = ProfileState;
            ProfileState = (ProfileState)profileBase.state;
            if (ProfileState == ProfileState.Starting)
            {
                // The id is re-read only when the profile reports Starting; otherwise the id from
                // InitProfile or an earlier Starting update is kept.
                TaskId = profileBase.id;
            }
            var was = prevState.IsRunning();
            UpdateStatisticsTimerState();
            var now = ProfileState.IsRunning();
            // A refresh is forced when a run ends (running before, not now), so the final figures
            // are pulled once even though the timer has just been switched off. The test on
            // prevState holds even when the state is unchanged, so repeated Stopped updates each
            // trigger a refresh too.
            var needRefresh = (was && !now)
                || prevState is ProfileState.Stopped or ProfileState.Starting or ProfileState.Stopping;
            if (needRefresh)
            {
                // Started directly rather than through _statisticsRefreshTaskFactory, so it is not
                // coordinated with a timer-driven refresh.
                Task.Factory.StartNew(RefreshStatistics);
            }
            // The next scheduled run is re-read on each update; when the read fails, NextScanTime
            // keeps its previous value and only a debug trace is written.
            var got = TaskManager.TryGetProfileInfo<ScheduleSettings>(ProfileName, CurrentProfileNativeName, out var rawNextScanTime, out var error);
            if (got)
            {
                var nextScanTime = rawNextScanTime.NextRun;
                Tracer.TraceDebug($"Raw NextRun: {nextScanTime}");
                NextScanTime = nextScanTime;
            }
            else
            {
                Tracer.TraceDebug($"Failed to get {nameof(ScheduleSettings)} for {ProfileName}: {error}");
            }

            // An unconvertible native code becomes UndefinedError, so LastError is not left
            // holding the previous update's value.
            if (!SystemErrorConverter.TryConvert(profileBase.lastErr, out var error1))
            {
                Tracer.TraceWarning(
                    $"Failed to convert profile error: [{profileBase.lastErr}]");
                error1 = SystemError.UndefinedError;
            }

            LastError = error1;
            if (LastError != SystemError.Ok)
            {
                Tracer.TraceWarning(
                    $"Task {CurrentProfileNativeName} last error: {profileBase.lastErr:X}");
            }
            // StateChanged is raised after all fields are updated, so handlers see the new state,
            // error and next run time together.
            if (prevState != ProfileState)
            {
                OnStateChanged();
                Tracer.TraceInformation(
                    $"Task {CurrentProfileNativeName} id {TaskId} state changed from {prevState} to {ProfileState}");
            }
        }

        /// <summary>
        /// Runs inside a task started with Task.Factory.StartNew, so handlers of both statistics
        /// events may run off the caller's thread. When the cache returns null, nothing is updated
        /// and no event is raised.
        /// </summary>
        private void RefreshStatistics()
        {
            var profile = _profileStateCache.GetProfileFresh(ProfileName, CurrentProfileNativeName);

            if (profile != null)
            {
                this.TaskStatistic.UpdateStatistic(profile);

                OnStatisticsChanged();
            }
        }

        private void SubscribeToProfileStateChanges(ProfileStateCache profileStateCache)
        {
            profileStateCache.ProfileStateChanged += OnProfileStateChanged;
        }

        private void SubscribeToProfileModification(ProfileStateCache profileStateCache)
        {
            profileStateCache.ProfileModified += OnProfileModified;
        }

        /// <summary>
        /// Modifications are handled exactly like state changes, including the ProfileStateChanged
        /// event raised afterwards.
        /// </summary>
        private void OnProfileModified(object? sender, DataEventArgs<ProfileBase> args)
        {
            OnProfileStateChanged(sender, args);
        }

        private void OnProfileStateChanged(object? sender, DataEventArgs<ProfileBase> args)
        {
            var profileBase = args.Value;
            // Events for other profiles are ignored by comparing native names.
            if (profileBase.name != CurrentProfileNativeName)
            {
                return;
            }
            Tracer.TraceInformation(
                $"ScanTaskBase: Profile ${profileBase.name} state changed, new state is {(ProfileState)profileBase.state}");

            UpdateProfile(profileBase);
            // Raised after UpdateProfile, so subscribers see updated properties; unlike
            // StateChanged it fires for each matching event even when the state did not change.
            ProfileStateChanged((ProfileState)profileBase.state);
        }

        private void OnStateChanged()
        {
            StateChanged();
        }

        private void OnStatisticsChanged()
        {
            // Both events carry the same object, once as TStatistics and once as the interface for
            // callers that do not know the type.
            StatisticsChanged(TaskStatistic);
            StatisticChanged(TaskStatistic);
        }

        /// <summary>
        /// Called by InitProfile, Start and ResetStatistic; each result replaces the previous
        /// statistics object.
        /// </summary>
        protected abstract TStatistics CreateStatistic();

        /// <summary>
        /// Устанавливает новый статус задачи и обновляет значение <see cref="LastError"/>.
        /// </summary>
        /// <param name="state">Новый статус задачи.</param>
        /// <param name="flags">Флаги для изменения статуса.</param>
        private PragueErrorCode RequestStateChange(TaskRequestState state, DelayFlags flags = 0)
        {
            // Success is judged from nativeError alone: it is logged, converted into LastError
            // (UndefinedError when conversion fails) and returned unchanged.
            TaskManager.TrySetProfileState(this.CurrentProfileNativeName, state, flags, out var nativeError);
            Tracer.TraceInformation(
                $"Request task {CurrentProfileNativeName} ask state change to {state}: {(int)nativeError:X}");
            LastError = SystemErrorConverter.TryConvert((uint)nativeError, out var error)
                ? error
                : SystemError.UndefinedError;
            return nativeError;
        }

        private PragueErrorCode ChangeState(TaskRequestState newState, TimeSpan updateTimerInterval)
        {
            var error = RequestStateChange(newState);
            // The interval is set after the request whatever its result; whether the timer runs is
            // still decided by UpdateStatisticsTimerState.
            _statisticsRefreshTimer.Interval = updateTimerInterval;
            return error;
        }

        private void UpdateStatisticsTimerState()
        {
            // The timer runs only in transitional states and Running. Paused,
            // RUNNING_MALFUNCTION and the finished states get no periodic refresh.
            var enabled = ProfileState
                is ProfileState.Starting
                or ProfileState.Running
                or ProfileState.Pausing
                or ProfileState.Resuming
                or ProfileState.Stopping;
            _statisticsRefreshTimer.Set(enabled);
        }

        private void OnTimerRefresh()
        {
            // The tick only requests a refresh task; the cache read happens inside that task, not
            // in the tick.
            _statisticsRefreshTaskFactory.GetTask();
        }

        private void SubscribeToActiveDisinfectionWatcher(IActiveDisinfectionWatcher activeDisinfectionWatcher)
        {
            activeDisinfectionWatcher.ActiveDisinfectionStarted += WeakEventHandler.Wrap(OnActiveDisinfectionStarted,
                eh => activeDisinfectionWatcher.ActiveDisinfectionStarted -= eh);
        }

        private void OnActiveDisinfectionStarted(object o, EventArgs e)
        {
            // Tasks whose id equals UInt32.MaxValue do not raise StateChanged when disinfection
            // starts.
            if (TaskId == UInt32.MaxValue)
            { // в запуске задачи сканирования, уже имеется ~жёсткая блокировка запуска по CanStart.
                return;
            }
            // Raising StateChanged lets listeners re-read CanStart and CanStop, which now depend
            // on the watcher's flag.
            OnStateChanged();
        }

        /// <summary>
        /// Проверяет, выполняется ли в данный момент активное лечение.
        /// </summary>
        /// <returns>Возвращает <c>True</c>, если выполнение сканирования доступно.</returns>
        private bool NoActiveDisinfection() => _activeDisinfectionWatcher == null || !_activeDisinfectionWatcher.IsActiveDisinfectionStarted;

        #endregion Private methods
    }
}
