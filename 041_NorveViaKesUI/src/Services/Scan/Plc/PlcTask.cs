/*
 * Tracks one native scan profile as a UI-side task. The constructor reads the profile from
 * ProfileStateCache and then subscribes to the cache's change events. Each matching event runs
 * UpdateProfile, which records state, last error and task id and raises StateChanged on a real
 * transition. Start and Stop ask the task manager for a state change and store the converted
 * result code in LastError. While the profile runs, a UI timer asks a task factory for a
 * statistics refresh on the thread pool, which rereads the profile and raises StatisticChanged.
 * Subclasses only supply the statistic object.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Threading;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Log;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Weak;
using NorveVia.UI.Platform.Services;
using Profile = NorveVia.Platform.NativeInterop.Structs.Profile;

namespace NorveVia.Kes.UI.Services.Scan.Plc
{
    public abstract class PlcTask<TTaskStatistic> : IAllowedByPolicyTask, IScanTask<TTaskStatistic> 
        where TTaskStatistic : IScanTaskStatistic
    {
        /// <summary>
        /// Period of the statistics timer; it ticks only while the profile state counts as running.
        /// </summary>
        private const int RefreshTaskStatisticIntervalInMilliseconds = 350;

        private readonly PrefixedComponentTracer _tracer;
        private readonly ITaskManager _taskManager;
        private readonly ProfileStateCache _profileStateCache;
        /// <summary>
        /// Timer ticks request refreshes through this factory; the one-off refreshes in
        /// UpdateProfile start RefreshStatistics directly instead.
        /// </summary>
        private readonly SingletonTaskFactory _statisticsRefreshTaskFactory;
        private readonly DispatcherTimer _statisticsRefreshTimer;

        public PlcTask(
            ScanTaskType scanTaskType, 
            ProfileName profileName,
            ITaskManager taskManager,
            ProfileStateCache profileStateCache)
        {
            _tracer = new PrefixedComponentTracer(TraceComponents.PlcTask, this);
            _taskManager = taskManager.EnsureArgumentIsNotNull(nameof(taskManager));
            _profileStateCache = profileStateCache.EnsureArgumentIsNotNull(nameof(profileStateCache));
            ProfileName = profileName;
            CurrentProfileNativeName = ProfileNameConverter.NativeNameToString(ProfileName);
            ScanTaskType = scanTaskType;

            _statisticsRefreshTaskFactory = new SingletonTaskFactory(() =>
                Task.Factory.StartNew(RefreshStatistics));

            // Created on the UI thread at Background priority; UpdateProfile turns it on and off
            // to follow the running state.
            _statisticsRefreshTimer = WeakDispatcherTimer.CreateOnUiThread(OnTimerRefresh,
                TimeSpan.FromMilliseconds(RefreshTaskStatisticIntervalInMilliseconds), DispatcherPriority.Background);

            // Runs before the subscription below, so the initial state comes from the cache's
            // snapshot, and it calls the abstract CreateStatistic from this base constructor.
            InitProfile();

            _profileStateCache.ProfileStateChanged += OnProfileStateChanged;
        }
        
        /// <summary>
        /// Default no-op handlers let the raise sites invoke these events without a null check.
        /// </summary>
        public event Action StateChanged = () => { };
        public event Action<ProfileState> ProfileStateChanged = state => { };
        public event Action<IScanTaskStatistic> StatisticChanged = s => { };

        public ProfileName ProfileName { get; }
        
        public string CurrentProfileNativeName { get; }

        public uint TaskId { get; private set; }

        public ScanTaskType ScanTaskType { get; private set; }

        public IScanTaskStatistic Statistic => TaskStatistic;

        public bool IsRunning => ProfileState.IsRunning();

        public bool IsCompleted => ProfileState == ProfileState.Complete;

        public bool IsFailed => ProfileState == ProfileState.Failed;

        public bool CanStop => ProfileState.IsRunning();

        public bool CanStart => !ProfileState.IsRunning();

        public ProfileState ProfileState { get; private set; }

        public SystemError LastError { get; private set; }

        /// <summary>
        /// True only after the task has stopped with an error, and an incorrect license key file is
        /// not counted as a failed run.
        /// </summary>
        public bool IsLastTaskFailed => !IsRunning &&
                                        LastError != SystemError.NoError &&
                                        LastError != SystemError.IncorrectLicenseKeyFile;

        public TTaskStatistic TaskStatistic { get; private set; }

        public bool IsGroupTask { get; private set; }

        public PragueErrorCode Start()
        {
            _tracer.TraceInformation($"Starting a task '{GetType()}'");
            // Resetting to Undefined and clearing statistics first means a following profile event
            // with any defined state counts as a transition and raises StateChanged.
            ProfileState = ProfileState.Undefined;
            ResetStatistic();
            return RequestStateChange(TaskRequestState.Start);
        }

        public PragueErrorCode Stop()
        {
            _tracer.TraceInformation($"Stopping a task '{GetType()}'");
            return RequestStateChange(TaskRequestState.Stop);
        }

        public void ResetStatistic()
        {
            TaskStatistic = CreateStatistic();
        }

        public bool IsAllowedByPolicy(ApplicationSettings.TaskControl taskControlSettings)
        {
            return taskControlSettings.IsTaskAllowedByPolicy(IsGroupTask);
        }

        protected abstract TTaskStatistic CreateStatistic();

        private void InitProfile()
        {
            var profile = _profileStateCache.GetProfile(ProfileName, CurrentProfileNativeName);
            TaskId = profile.id;
            // Origin value 4 is treated as a group task; IsAllowedByPolicy passes this flag to the
            // policy check.
            IsGroupTask = profile.origin == 4;
            ResetStatistic();
            UpdateProfile(profile);

            TaskStatistic.UpdateStatistic(profile);
        }

        private void UpdateProfile(ProfileBase profileBase)
        {
            var oldState = ProfileState;
            ProfileState = (ProfileState)profileBase.state;
            // The task id is taken from the event only on Starting; other states keep the id from
            // construction or the last start.
            if (ProfileState == ProfileState.Starting)
            {
                TaskId = profileBase.id;
            }

            var wasRunning = oldState.IsRunning();
            
            _statisticsRefreshTimer.IsEnabled = ProfileState.IsRunning();
            var isRunning = ProfileState.IsRunning();

            // Triggers one refresh when a run ends, on Working to Stopped, or on Starting. For
            // example, when the old state counted as running and the new one does not, the timer
            // was just disabled above, so this refresh picks up the final counters.
            if (wasRunning && !isRunning ||
                oldState == ProfileState.Working && ProfileState == ProfileState.Stopped ||
                ProfileState == ProfileState.Starting)
            {
                Task.Factory.StartNew(RefreshStatistics);
            }

            // Unrecognized native error codes become SystemError.Fail, so IsLastTaskFailed still
            // reports them.
            LastError = SystemErrorConverter.TryConvert(profileBase.lastErr, out var lastError)
                ? lastError
                : SystemError.Fail;
            
            if (LastError != SystemError.NoError)
            {
                _tracer.TraceWarning($"Task '{CurrentProfileNativeName}' last error: {profileBase.lastErr:X}");
            }
            
            // StateChanged fires only on an actual change; a repeated event with the same state
            // only updates the error and the task id.
            if (oldState != ProfileState)
            {
                OnStateChanged();
                _tracer.TraceInformation(
                    $"Task '{CurrentProfileNativeName}' id '{TaskId}' state changed: {oldState} -> {ProfileState}");
            }
        }

        private PragueErrorCode RequestStateChange(TaskRequestState state)
        {
            // The code handed back comes from the out value alone; it is returned to the caller
            // and also converted into LastError, with unrecognized codes becoming Fail.
            _taskManager.TrySetProfileState(CurrentProfileNativeName, state, DelayFlags.None, out var result);

            Trace.TraceInformation(
                $"Request task '{CurrentProfileNativeName}' state change to {state}: {(uint)result:X}");
            
            LastError = SystemErrorConverter.TryConvert((uint)result, out var systemError)
                ? systemError
                : SystemError.Fail;
            return result;
        }

        private void OnStateChanged()
        {
            StateChanged();
        }

        private void RefreshStatistics()
        {
            // Runs on a thread-pool thread, so StatisticChanged handlers are invoked off the UI
            // thread; a null profile skips both the update and the event.
            var profile = _profileStateCache.GetProfileFresh(ProfileName, CurrentProfileNativeName);
            if (profile == null)
            {
                return;
            }

            TaskStatistic.UpdateStatistic(profile);
            OnStatisticsChanged();

            _tracer.TraceInformation($"Task statistic updated: {TaskStatistic}");
        }

        private void OnStatisticsChanged()
        {
            StatisticChanged(TaskStatistic);
        }

        private void OnTimerRefresh(object sender, EventArgs eventArgs)
        {
            // Runs on the UI thread at each tick; the refresh work itself runs in the task the
            // factory supplies.
            _statisticsRefreshTaskFactory.GetTask();
        }

        private void OnProfileStateChanged(object sender, DataEventArgs<ProfileBase> args)
        {
            var profileBase = args.Value;
            // Events for other profiles are ignored by comparing the native name built in the
            // constructor.
            if (profileBase.name != CurrentProfileNativeName)
            {
                return;
            }

            Trace.TraceInformation(
                $"ScanTaskBase: Profile '{profileBase.name}' state changed, new state is '{profileBase.state}'");
            UpdateProfile(profileBase);

            // Raised after UpdateProfile, so handlers already see the new ProfileState, LastError
            // and TaskId.
            ProfileStateChanged((ProfileState)profileBase.state);
        }
    }
}
