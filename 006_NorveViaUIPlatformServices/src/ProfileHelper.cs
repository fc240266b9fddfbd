/*
 * Wraps one native backup profile for the UI. At construction it reads the profile's initial
 * state. After that it keeps State, a settings cache and a statistics cache in step with product
 * events that are filtered to this profile. Settings and statistics are fetched from the task
 * manager on first read and held under one lock until a product event or the timer clears them,
 * after which subscribers are told through SettingsModified or StatisticsChanged. A one-second UI
 * timer keeps invalidating statistics while the app is not idle and deletion has not started. Once
 * deletion begins, the _deleting flag turns state requests, settings writes and most incoming
 * events into no-ops.
 */
namespace NorveVia.UI.Platform.Services
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Windows.Threading;
    using Framework.DateTimes;
    using Framework.Extensions.DateTimes;
    using Framework.Guards;
    using Framework.InterpolatedStringHandlers;
    using Framework.Log;
    using Framework.Threading;
    using Framework.Threading.Executing;
    using Framework.Weak;
    using JetBrains.Annotations;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Enums.TaskManager;
    using NorveVia.Platform.NativeInterop.Structs;
    using Settings;

    /// <summary>
    /// Reports informaton about the profile.
    /// При первом обращении к свойствам помощника профиля данные запрашиваются из native и кэшируются. При изменении параметров,
    /// статистики или состояния профиля кэшированные данные становятся недействительными
    /// </summary>
    public sealed class ProfileHelper : IDisposable
    {
        /// <summary>
        /// Passes on only the events for this profile's native name; its four events drive every
        /// cache reset and state update below.
        /// </summary>
        private readonly ProfileProductEventsFilter _eventsFilter;
        /// <summary>
        /// Guards both caches. Native fetches run while it is held, so a second reader waits for a
        /// fetch in progress instead of starting another.
        /// </summary>
        private readonly object _locker = new object();
        /// <summary>
        /// Calls RefreshStatistics every second; it is switched on and off only through
        /// UpdateStatisticsTimerState.
        /// </summary>
        private readonly DispatcherTimer _statisticsTimer;
        private readonly ITaskManager _taskManager;
        private readonly string _profileNativeName;
        /// <summary>
        /// Parsed from the native name once; native calls take both this value and the raw string.
        /// </summary>
        private readonly ProfileName _profileName;
        private readonly ComponentTracer _tracer;
        /// <summary>
        /// Set by DeleteProfile or by the product's deleted event and never cleared; volatile so a
        /// write made on one thread is seen by later reads on another.
        /// </summary>
        private volatile bool _deleting;
        /// <summary>
        /// Null means not yet fetched or invalidated; the Statistics getter refills it lazily.
        /// </summary>
        private BackupStatistics _statisticsCache;
        /// <summary>
        /// Follows the same rule as the statistics cache (null means stale) and is refilled by
        /// GetSettings.
        /// </summary>
        private Cfg _settingsCache;
        private readonly Core.Navigation.IdleStateProvider _idleStateProvider;

        /// <summary>
        /// Событие изменения состояния профиля
        /// </summary>
        public event Action<string, ProfileState, ProfileState> ProfileStateChanged = delegate { };

        /// <summary>
        /// Событие изменения параметров профиля
        /// </summary>
        public event EventHandler SettingsModified = delegate { };

        /// <summary>
        /// Событие изменения статистики профиля
        /// </summary>
        public event EventHandler StatisticsChanged = delegate { };

        /// <summary>
        /// Событие удаления профиля
        /// </summary>
        public event EventHandler ProfileDeleted = delegate { };

        /// <summary>
        /// Создаёт ProfileHelper
        /// </summary>
        /// <param name="taskManager"> Сервис команд на выполнение операций. </param>
        /// <param name="productEvents"> Сервис событий продукта. </param>
        /// <param name="profileNativeName"> Имя профиля как оно используется в evvivo/pr. </param>
        /// <param name="tracer"> Трейсер. </param>
        /// <param name="idleStateProvider"> idleStateProvider </param>
        public ProfileHelper(
            ITaskManager taskManager,
            IProfileProductEvents productEvents,
            string profileNativeName,
            ComponentTracer tracer,
            Core.Navigation.IdleStateProvider idleStateProvider)
        {
            // Only checked, not stored, because it is handed straight to the filter below.
            Guard.ArgumentIsNotNull(productEvents);

            _taskManager = Guard.EnsureArgumentIsNotNull(taskManager);
            _tracer = Guard.EnsureArgumentIsNotNull(tracer);
            _profileNativeName = Guard.EnsureArgumentIsNotNull(profileNativeName);
            _profileName = ProfileNameConverter.ParseNativeName(profileNativeName);
            _idleStateProvider = Guard.EnsureArgumentIsNotNull(idleStateProvider);

            _eventsFilter = new ProfileProductEventsFilter(productEvents, profileNativeName);

            // The initial state is read before the handlers are attached, so the first change
            // event takes its old state from this value.
            var profile = _taskManager.GetProfileInfo<ProfileBase>(_profileName, profileNativeName);
            State = (ProfileState)profile.state;

            _eventsFilter.ProfileStateChanged += OnProfileStateChanged;
            _eventsFilter.ProfileSettingsModified += OnProfileSettingsModified;
            _eventsFilter.ProfileModified += OnProfileModified;
            _eventsFilter.ProfileDeleted += OnProfileDeleted;
            _idleStateProvider.IdleStarted += OnIdleStarted;
            _idleStateProvider.IdleStopped += OnIdleStopped;

            // Background priority places the periodic refresh behind input and rendering work on
            // the dispatcher.
            _statisticsTimer = WeakDispatcherTimer.CreateOnUiThread(RefreshStatistics, TimeSpan.FromSeconds(1), DispatcherPriority.Background);

            TraceInfo("State={0}", "ctor", State);
        }

        /// <summary>
        /// Освобождает ресурсы
        /// </summary>
        public void Dispose()
        {
            TraceInfo(nameof(Dispose));

            // Stopping the timer keeps it from calling back into this instance after disposal.
            _statisticsTimer.Stop();

            _eventsFilter.ProfileStateChanged -= OnProfileStateChanged;
            _eventsFilter.ProfileSettingsModified -= OnProfileSettingsModified;
            _eventsFilter.ProfileModified -= OnProfileModified;
            _eventsFilter.ProfileDeleted -= OnProfileDeleted;
            _idleStateProvider.IdleStarted -= OnIdleStarted;
            _idleStateProvider.IdleStopped -= OnIdleStopped;
        }

        /// <summary>
        /// Текущее состояние профиля
        /// </summary>
        public ProfileState State { get; private set; }

        /// <summary>
        /// Ошибка последней выполненной операции
        /// </summary>
        public uint LastError => (uint)Statistics.LastError;

        /// <summary>
        /// Получает статистику выполнения операции, при первом обращении значение запрашивается и кэшируется
        /// </summary>
        public BackupStatistics Statistics
        {
            get
            {
                lock (_locker)
                {
                    // The fetch runs under the lock, so concurrent first readers share one result.
                    // It stays cached until OnStatisticsChanged clears it, which is about once a
                    // second while the timer runs.
                    return _statisticsCache ?? (_statisticsCache = GetStatistics());
                }
            }
        }

        /// <summary>
        /// Получает статистику выполнения операции
        /// </summary>
        public BackupStatistics GetStatistics()
        {
            // Always goes to native and neither reads nor fills the cache, so calling it directly
            // does not change what Statistics returns.
            var stats = _taskManager.GetProfileInfo<BackupStatistics>(_profileName, _profileNativeName);
            // Stage is cast to the private BackupTaskStage only so the trace shows a name instead
            // of a number.
            TraceInfo(
                "statistics updated Stage={0} Completion={1}% Errors={2} TotalFiles={3} TotalSize={4} FilesProcessed={5} SkippedFiles={6} CurObjectProgress={7}",
                nameof(Statistics),
                (BackupTaskStage)stats.Stage,
                stats.Completion,
                stats.Errors,
                stats.TotalFiles,
                stats.TotalSize,
                stats.FilesProcessed,
                stats.SkippedFiles,
                stats.CurObjectProgress);
            return stats;
        }

        /// <summary>
        /// Переходит в Running
        /// </summary>
        public void Start()
        {
            // Fire-and-forget: State changes only when OnProfileStateChanged later receives the
            // product's event.
            RequestStateChange(
                TaskRequestState.Run,
                DelayFlags.None);
        }

        /// <summary>
        /// Переходит в Stopped
        /// </summary>
        public void Stop()
        {
            RequestStateChange(
                TaskRequestState.Stop,
                DelayFlags.None);
        }

        /// <summary>
        /// Переходит в Paused
        /// </summary>
        public void Pause()
        {
            RequestStateChange(
                TaskRequestState.Pause,
                DelayFlags.None);
        }

        /// <summary>
        /// Переходит в Running с игнорированием ограничений по расписанию или запрету работы на батарее
        /// </summary>
        public void Resume()
        {
            // Same target state as Start, but requested with ContinueProfiles instead of the default
            // flags.
            RequestStateChange(
                TaskRequestState.Run,
                DelayFlags.ContinueProfiles);
        }

        /// <summary>
        /// Удаляет профиль
        /// </summary>
        public void DeleteProfile()
        {
            // A call made after deletion has begun, here or through the product event, only traces
            // and returns.
            if (_deleting)
            {
                TraceError("profile already deleted", nameof(DeleteProfile));
                return;
            }

            // Set before the native call, so state requests, settings writes and incoming events
            // are already ignored while the deletion runs.
            _deleting = true;

            // IsProfileDeleted stays false here; it becomes true only after the product reports
            // the deletion through OnProfileDeleted.
            _taskManager.DeleteProfile(_profileNativeName);
        }

        /// <summary>
        /// Показывает, был ли профиль удален
        /// </summary>
        public bool IsProfileDeleted { get; private set; }

        /// <summary>
        /// Показывает, что процесс удаления профиля начался, но окончание его становится известно только при обращении к IsProfileDeleted
        /// </summary>
        public bool IsProfileDeleting
        {
            get
            {
                // Becomes true as soon as DeleteProfile is called or the deleted event arrives,
                // which can be earlier than IsProfileDeleted.
                return _deleting;
            }
        }

        /// <summary>
        /// Получает настройки профиля, при первом обращении значение запрашивается и кэшируется.
        /// </summary>
        public Cfg GetSettings()
        {
            // Only IsProfileDeleted is asserted, and it is set later on the UI thread, so the
            // check can pass shortly after deletion was reported; _deleting is not consulted.
            Guard.Assert(
                !IsProfileDeleted,
                $"!IsProfileDeleted ProfileName={_profileNativeName} (profile is deleted)");

            lock (_locker)
            {
                if (_settingsCache != null)
                {
                    return _settingsCache;
                }

                // The Cfg returned is a shallow copy of the native profile's config. The same copy
                // is handed to every caller until the cache is cleared, so callers share its
                // nested objects.
                var profile = _taskManager.GetProfileInfo<Profile>(_profileName, _profileNativeName);
                var cfg = (Cfg)profile.Profile1.ShallowCopy();
                var settings = (FileSyncProfile)cfg.settings;
                // Start and finish times are checked with IsValidTime first. Invalid ones are
                // logged as default DateTime, and times of unspecified kind are treated as UTC
                // before conversion to local time.
                TraceInfo(
                    "Get profile info for {0}, State={1},  StorageGUID={2} Backup.ID={3} Backup.Name='{4}' completion: {5}%, start time {6}, finish time {7}",
                    nameof(GetSettings),
                    _profileNativeName,
                    (ProfileState)profile.state,
                    settings?.StorageGUID,
                    settings?.Backup?.ID,
                    settings?.Backup?.Name,
                    ((TaskStatistics)profile.statistics).Completion,
                    DateTimeConverter.IsValidTime(((TaskStatistics)profile.statistics).StartTime) ? DateTimeConverter.DateTimeFrom(((TaskStatistics)profile.statistics).StartTime).ToLocalTimeSafe(treatUnspecifiedAsUtc: true) : default,
                    DateTimeConverter.IsValidTime(((TaskStatistics)profile.statistics).FinishTime) ? DateTimeConverter.DateTimeFrom(((TaskStatistics)profile.statistics).FinishTime).ToLocalTimeSafe(treatUnspecifiedAsUtc: true) : default);
                return _settingsCache = cfg;
            }
        }

        /// <summary>
        /// Задаёт параметры профиля.
        /// </summary>
        public PragueErrorCode ApplySettings(Cfg cfg)
        {
            // Returns NoSuchObject instead of calling native once deletion has begun, whether it
            // was started here or reported by the product.
            if (_deleting)
            {
                TraceError("task has been deleted", nameof(ApplySettings));
                return PragueErrorCode.NoSuchObject;
            }

            // The cache is not cleared here; a fresh read after a successful write depends on the
            // settings-modified or profile-modified event clearing it.
            var result = _taskManager.SetProfileInfo(_profileName, _profileNativeName, cfg);
            if (result != PragueErrorCode.Ok)
            {
                TraceError("SetProfileInfo returns error: {0}", nameof(ApplySettings), result);
            }

            return result;
        }

        private void RequestStateChange(
            TaskRequestState state,
            DelayFlags flags)
        {
            if (_deleting)
            {
                TraceError("task has been deleted", nameof(RequestStateChange));
                return;
            }

            // The result is only traced; callers get no signal of success or failure.
            _taskManager.TrySetProfileState(
                _profileNativeName,
                state,
                flags,
                out var result);
            TraceInfo("set profile state to {0} state result {1}", nameof(RequestStateChange), state, result);
        }

        private void OnProfileStateChanged(object sender, PragueMessageArgs<ProfileBase> args)
        {
            var oldState = State;

            // State is updated before the deleting check, so it follows the product even while the
            // rest of the handling is suppressed.
            var newState = (ProfileState)args.Message.state;
            State = newState;

            if (_deleting)
            {
                TraceInfo("state changing ignored while profile deleting (oldState={0}, newState={1})", nameof(OnProfileStateChanged), oldState, newState);
                return;
            }

            TraceInfo("state changed from {0} to {1}", nameof(OnProfileStateChanged), oldState, newState);
            // Recomputed on every change, although the timer condition itself does not look at the
            // state.
            UpdateStatisticsTimerState();

            // When the profile leaves running, the statistics cache is cleared before
            // ProfileStateChanged. Handlers that read Statistics then fetch fresh figures rather
            // than the last snapshot taken while running.
            if (oldState.IsRunning() && !newState.IsRunning())
            {
                OnStatisticsChanged();
            }

            ProfileStateChanged(_profileNativeName, oldState, newState);

            // When the profile enters running, the clear comes after the state event, so
            // StatisticsChanged subscribers already see State as running.
            if (!oldState.IsRunning() && newState.IsRunning())
            {
                OnStatisticsChanged();
            }
        }

        private void OnProfileSettingsModified(object sender, PragueMessageArgs<ProfileBase> pragueMessageArgs)
        {
            if (_deleting)
            {
                TraceInfo("settings changing ignored while profile deleting", nameof(OnProfileSettingsModified));
                return;
            }

            lock (_locker)
            {
                TraceInfo(nameof(OnProfileSettingsModified));
                // Dropping the cache makes the next GetSettings read from native again before
                // SettingsModified subscribers react.
                _settingsCache = null;
            }

            SettingsModified(this, EventArgs.Empty);
        }

        private void OnProfileModified(object sender, PragueMessageArgs<ProfileBase> pragueMessageArgs)
        {
            if (_deleting)
            {
                TraceInfo("modifying event ignored while profile deleting", nameof(OnProfileModified));
                return;
            }

            lock (_locker)
            {
                TraceInfo(nameof(OnProfileModified));
                // A profile-modified event invalidates settings the same way and raises the same
                // event; the statistics cache is left untouched.
                _settingsCache = null;
            }

            SettingsModified(this, EventArgs.Empty);
        }

        private void OnProfileDeleted(object sender, EventArgs args)
        {
            TraceInfo(nameof(OnProfileDeleted));

            // Set synchronously, unlike IsProfileDeleted, so the timer update just below already
            // sees the deletion and disables the timer.
            _deleting = true;

            UpdateStatisticsTimerState();

            // IsProfileDeleted is marshalled to the UI thread, so ProfileDeleted subscribers
            // raised next may still read false.
            Executers.InUiAsync(
                () =>
                {
                    IsProfileDeleted = true;
                },
                DispatcherPriority.Normal);

            ProfileDeleted(this, EventArgs.Empty);
        }

        private void OnIdleStarted(object sender, EventArgs args)
        {
            // Idle start and stop both only re-evaluate the timer, so refreshes pause while idle
            // and resume afterwards.
            UpdateStatisticsTimerState();
        }

        private void OnIdleStopped(object sender, EventArgs args)
        {
            UpdateStatisticsTimerState();
        }

        private void RefreshStatistics(object sender, EventArgs args)
        {
            // Each tick only clears the cache and notifies; the native fetch happens when a
            // subscriber next reads Statistics.
            OnStatisticsChanged();
        }

        private void OnStatisticsChanged()
        {
            // Once deletion begins, the cache is no longer cleared and StatisticsChanged is not
            // raised.
            if (_deleting)
            {
                return;
            }

            lock (_locker)
            {
                _statisticsCache = null;
            }

            StatisticsChanged(this, EventArgs.Empty);
        }

        private void UpdateStatisticsTimerState()
        {
            // All three must hold: no deletion started, none reported, and not idle. For example,
            // deleting=false, deleted=false and idle=true leaves the timer disabled.
            _statisticsTimer.IsEnabled = !_deleting && !IsProfileDeleted && !_idleStateProvider.IsIdle;
        }

        /// <summary>
        /// Conditional("TRACE") removes the calls, including the evaluation of their arguments,
        /// from builds without the TRACE symbol.
        /// </summary>
        [Conditional("TRACE"), StringFormatMethod("format")]
        private void TraceInfo(string format, string method, params object[] args)
        {
            if (ComponentTracer.CanTraceInfo)
            {
                // hc tells instances apart when several helpers trace the same profile name.
                _tracer.TraceInformation($"{nameof(ProfileHelper)}.{method} hc={GetHashCode()} Task {_profileNativeName} {string.Format(CultureInfo.InvariantCulture, format, args)}");
            }
        }

        [Conditional("TRACE"), StringFormatMethod("format")]
        private void TraceInfo(string method)
        {
            if (ComponentTracer.CanTraceInfo)
            {
                _tracer.TraceInformation($"{nameof(ProfileHelper)}.{method} hc={GetHashCode()} Task {_profileNativeName}");
            }
        }

        [Conditional("TRACE"), StringFormatMethod("format")]
        private void TraceError(string format, string method, params object[] args)
        {
            if (ComponentTracer.CanTraceCritical)
            {
                // Error lines also carry the current State in their prefix.
                _tracer.TraceError($"{nameof(ProfileHelper)}.{method}({_profileNativeName}, {State}) hc={GetHashCode()}: {string.Format(CultureInfo.InvariantCulture, format, args)}");
            }
        }

        /// <summary>
        /// Used only to name the raw Stage value in the statistics trace; the native number is cast
        /// directly to these members.
        /// </summary>
        private enum BackupTaskStage
        {
            Undefined = 0,
            Starting = 1,
            CalculatingSize = 2,
            ProcessingFiles = 3,
            Cleanup = 4,
            Paused = 5,
        }
    }
}
