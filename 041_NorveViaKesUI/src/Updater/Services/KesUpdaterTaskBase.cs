namespace NorveVia.Kes.UI.Updater.Services
{
    using System;
    using NorveVia.Kis.UI.Services.Scan.Common;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Product.Update;
    using NorveVia.Platform.NativeInterop.Eka.Ui.Facade;
    using NorveVia.Platform.NativeInterop.Enums.TaskManager;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Extensions.DateTimes;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Services;
    using NorveVia.UI.Framework.Threading.Timers;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Platform.Services.Settings;
    using NorveVia.UI.Platform.Services.Tasks.Updater;

    /// <summary>
    /// Base of the update and rollback tasks: one native profile of the task manager, whose state
    /// comes from the profile events and whose progress from the update statistics, as the
    /// platform's updater task reads them. Whether the task may run is the subclass's answer.
    /// </summary>
    public abstract class KesUpdaterTaskBase
    {
        /// <summary>
        /// A profile origin with this value marks the task as coming from group policy.
        /// </summary>
        private const uint PolicyProfileOrigin = 4;


        private readonly ITaskManager _taskManager;
        private readonly IUpdateStatisticsAdapter _updateStatisticsAdapter;
        private readonly IdleStateProvider _idleStateProvider;

        /// <summary>
        /// Ticks every second while the task runs, so the progress is read again.
        /// </summary>
        private readonly ITimer _progressTimer;

        public event EventHandler StateChanged = EmptyDelegate.For<EventHandler>();

        public event EventHandler StatisticsChanged = EmptyDelegate.For<EventHandler>();

        public event EventHandler IsUpdateAllowedChanged = EmptyDelegate.For<EventHandler>();

        protected KesUpdaterTaskBase(
            ProfileBase initProfile,
            ITaskManager taskManager,
            IUpdateStatisticsAdapter updateStatisticsAdapter,
            IRollbackAvailabilityProvider rollbackAvailabilityProvider,
            RollbackAvailabilityEventsSubscription rollbackAvailabilityEventsSubscription,
            ProfileProductEvents profileProductEvents,
            IdleStateProvider idleStateProvider)
        {
            Guard.ArgumentIsNotNull(initProfile, nameof(initProfile));
            Guard.ArgumentIsNotNull(rollbackAvailabilityProvider, nameof(rollbackAvailabilityProvider));
            Guard.ArgumentIsNotNull(rollbackAvailabilityEventsSubscription, nameof(rollbackAvailabilityEventsSubscription));
            Guard.ArgumentIsNotNull(profileProductEvents, nameof(profileProductEvents));
            _taskManager = Guard.EnsureArgumentIsNotNull(taskManager, nameof(taskManager));
            _updateStatisticsAdapter = Guard.EnsureArgumentIsNotNull(updateStatisticsAdapter, nameof(updateStatisticsAdapter));
            _idleStateProvider = Guard.EnsureArgumentIsNotNull(idleStateProvider, nameof(idleStateProvider));

            ProfileNativeName = initProfile.name;
            ProfileName = ProfileNameConverter.ParseNativeName(ProfileNativeName);
            IsGroupTask = initProfile.origin == PolicyProfileOrigin;
            IsTemporary = initProfile.IsTemporary();
            ProfileState = (ProfileState)initProfile.state;

            _progressTimer = TimerFactory.CreateOnTp(OnStatisticsChanged, TimeSpan.FromSeconds(1));
            UpdateProgressTimer();

            // The events hold no remove, so the subscription lasts as long as the events source.
            profileProductEvents.ProfileStateChanged += OnProfileStateChanged;
        }

        protected static ComponentTracer Tracer { get; } = ComponentTracer.Get("Updater");

        public string ProfileNativeName { get; }

        public ProfileName ProfileName { get; }

        public bool IsGroupTask { get; }

        public bool IsTemporary { get; }

        public bool IsUpdaterTask => ProfileName == ProfileName.Updater;

        public bool IsRollbackTask => ProfileName == ProfileName.KesRollback;

        public ProfileState ProfileState { get; private set; }

        /// <summary>
        /// While the product is idle the task counts as not running, as the platform's updater task
        /// keeps it Idle then.
        /// </summary>
        public bool IsRunning => !_idleStateProvider.IsIdle && ProfileState.IsRunning();

        /// <summary>
        /// The profile reports no stage of its own: a running rollback is rolling back, a running
        /// update is connecting until it has downloaded something, then downloading.
        /// </summary>
        public UpdatingStage UpdatingStage
        {
            get
            {
                if (!IsRunning)
                {
                    return UpdatingStage.Idle;
                }

                if (IsRollbackTask)
                {
                    return UpdatingStage.RollbackRunning;
                }

                return GetProgressInfo().DownloadedSizeTotal > 0 ? UpdatingStage.Downloading : UpdatingStage.ConnectingToServer;
            }
        }

        /// <summary>
        /// Percent is 0..100, so 95 becomes 0.95.
        /// </summary>
        public double ProcessPercentCompleted => GetProgressInfo().Percent * 0.01;

        /// <summary>
        /// The finish time of the profile's last run, as the platform's updater task gives it; null
        /// when the statistics hold no valid time.
        /// </summary>
        public DateTime? LastSuccessfulUpdateDateTime
        {
            get
            {
                var statistics = (TaskStatistics)_taskManager.GetTaskInfo<Profile>(ProfileName).statistics!;
                if (statistics is null || !DateTimeConverter.IsValidTime(statistics.FinishTime))
                {
                    return null;
                }

                return DateTimeConverter.DateTimeFrom(statistics.FinishTime).ToLocalTimeSafe(true);
            }
        }

        public abstract bool IsUpdateAllowed { get; }

        public void Start()
        {
            _taskManager.TrySetProfileState(ProfileNativeName, TaskRequestState.Run, DelayFlags.None, out var result);
            Tracer.TraceInformation($"{GetType().Name}: request run of {ProfileNativeName}: {result}");
        }

        /// <summary>
        /// Tells the listeners to read IsUpdateAllowed again.
        /// </summary>
        protected void OnIsUpdateAllowedChanged(string profileNativeName)
        {
            Tracer.TraceInformation($"{GetType().Name}: update allowance of {profileNativeName} changed");
            IsUpdateAllowedChanged(this, EventArgs.Empty);
        }

        private ProgressInfo GetProgressInfo()
        {
            var result = _updateStatisticsAdapter.GetStatistics(ProfileNativeName, out var info);
            if (result != ResultCode.sOk)
            {
                Tracer.TraceError($"{GetType().Name}: GetStatistics failed with {result}");
            }

            // On failure, or with no statistics, whatever the adapter filled in or an empty instance.
            return info ?? new ProgressInfo();
        }

        private void OnProfileStateChanged(object sender, PragueMessageArgs<ProfileBase> args)
        {
            var profile = args.Message;
            // The events report every profile; only this task's profile is handled.
            if (profile.name != ProfileNativeName)
            {
                return;
            }

            var previousState = ProfileState;
            ProfileState = (ProfileState)profile.state;
            Tracer.TraceInformation($"{GetType().Name}: {ProfileNativeName} state changed from {previousState} to {ProfileState}");

            UpdateProgressTimer();
            OnStatisticsChanged();
            StateChanged(this, EventArgs.Empty);
        }

        private void UpdateProgressTimer()
        {
            if (ProfileState.IsRunning())
            {
                _progressTimer.Start();
            }
            else
            {
                _progressTimer.Stop();
            }
        }

        private void OnStatisticsChanged()
        {
            StatisticsChanged(this, EventArgs.Empty);
        }
    }
}
