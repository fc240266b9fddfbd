/*
 * Wraps one named scan profile from the task manager as a live object for the UI. It mirrors the
 * profile's state, session id, last error and statistics, and sends run, pause, resume and stop
 * requests. Product events for profile state and modification are filtered by profile name and
 * feed OnProfileStateChanged and OnProfileModified. Those update the fields, the state ones under
 * a lock, and raise ProfileStateChanged, Modified or StatisticsChanged. Statistics come from two
 * sources: the profile's own ProtectionStatisticsEx and the per-session threat Statistics. Both
 * are refreshed by a thread-pool timer that runs only while the task is running and not idle, and
 * by a throttled refresh after each reported state change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Eka.Common;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using NorveVia.Platform.NativeInterop.Enums.Scan;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Services.Scan;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Expressions.Expression.Adapters;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Extensions.Doubles;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Text;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Scan;
using NorveVia.UI.Platform.Services.Settings;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;

namespace NorveVia.Kis.UI.Services.Scan
{
    using Statistics = NorveVia.Platform.NativeInterop.Eka.Antimalware.Statistics;

    public class LiveScanTask
    {
        /// <summary>
        /// Tracer for the "Scan" component; it is protected, so derived classes log through the
        /// same channel.
        /// </summary>
        protected readonly ComponentTracer _tracer;

        public string Name { get; }

        public ProfileName ProfileName { get; }

        /// <summary>
        /// Set only from profile messages in OnProfileStateChanged, where a Paused to Starting move
        /// is stored as Resuming.
        /// </summary>
        public ProfileState ProfileState { get; private set; }

        public ScanTaskType ScanTaskType { get; }

        public bool IsFinished => ProfileState.IsFinished();

        public bool IsRunning => ProfileState.IsRunning();

        public bool IsPaused => ProfileState == ProfileState.Paused;

        public bool IsStopped => ProfileState == ProfileState.Stopped;

        public bool IsCompleted => ProfileState == ProfileState.Completed;

        public bool IsFailed => ProfileState == ProfileState.Failed;

        public bool IsStopping => ProfileState == ProfileState.Stopping;

        public bool IsPausing => ProfileState == ProfileState.Pausing;

        /// <summary>
        /// True when the task is not running and the current profile statistics carry no valid
        /// start time. Start and RefreshStatistics replace those statistics, so the answer follows
        /// the last snapshot.
        /// </summary>
        public bool IsNeverRun
        {
            get
            {
                if (!IsRunning)
                {
                    return !DateTimeConverter.IsValidTime(_profileStatistics.StartTime);
                }

                return false;
            }
        }

        /// <summary>
        /// A nonzero LastError counts as a failure only outside a running state and when it is not
        /// Postponed; e.g. a stopped task whose LastError is Postponed reports false.
        /// </summary>
        public bool IsLastTaskFailed
        {
            get
            {
                if (!IsRunning && LastError != 0)
                {
                    return LastError != SystemError.Postponed;
                }

                return false;
            }
        }

        /// <summary>
        /// IsTemporary and IsGroupTask are read from the profile once, in the constructor; both
        /// stay false if the profile could not be read then.
        /// </summary>
        public bool IsTemporary { get; }

        /// <summary>
        /// Recomputed from the queued ODS task check on each Paused message and not cleared when
        /// the state leaves Paused; the public setter lets callers change it too.
        /// </summary>
        public bool IsPausedDueToOptimization { get; set; }

        public bool IsGroupTask { get; }

        [Obsolete("Use CanProfileBePaused instead.")]
        public bool IsProfileCanPaused => CanProfileBePaused;

        [Obsolete("Use IsStopped instead.")]
        public bool IsInterrupted => IsStopped;

        /// <summary>
        /// Pausable profiles are a fixed list. Any other ProfileName, or any profile while active
        /// disinfection is flagged, cannot be paused.
        /// </summary>
        public bool CanProfileBePaused
        {
            get
            {
                if (NoActiveDisinfection())
                {
                    switch (ProfileName)
                    {
                        case ProfileName.CriticalAreaScan:
                        case ProfileName.FullScan:
                        case ProfileName.CustomAreaScan:
                        case ProfileName.VulnerabilityScan:
                        case ProfileName.QScan:
                        case ProfileName.ContextScan:
                        case ProfileName.IdleScan:
                        case ProfileName.Scan_Objects:
                            return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Checks only the profile kind: every profile except QScan, IdleScan and ContextScan may
        /// be started unless active disinfection is flagged. CanStart adds the current state.
        /// </summary>
        public bool CanProfileBeStarted
        {
            get
            {
                if (NoActiveDisinfection())
                {
                    switch (ProfileName)
                    {
                        case ProfileName.QScan:
                        case ProfileName.IdleScan:
                        case ProfileName.ContextScan:
                            return false;
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Seeded from the provider in the constructor, then updated by the IdleStarted and
        /// IdleStopped handlers; it gates the statistics timer.
        /// </summary>
        public bool IsIdleState { get; private set; }

        public bool CanProfileBeStopped => NoActiveDisinfection();

        /// <summary>
        /// Allowed only from a resting state (Enabled, Postponed, Stopped, Completed, Failed), and
        /// never for the IdleScan, ContextScan or QScan task types. This checks ScanTaskType, while
        /// CanProfileBeStarted checks ProfileName.
        /// </summary>
        public bool CanStart
        {
            get
            {
                if (NoActiveDisinfection())
                {
                    switch (ProfileState)
                    {
                        case ProfileState.Enabled:
                        case ProfileState.Postponed:
                        case ProfileState.Stopped:
                        case ProfileState.Completed:
                        case ProfileState.Failed:
                            switch (ScanTaskType)
                            {
                                case ScanTaskType.IdleScan:
                                case ScanTaskType.ContextScan:
                                case ScanTaskType.QScan:
                                    return false;
                            }

                            return true;
                    }
                }

                return false;
            }
        }

        public bool CanResume => NoActiveDisinfection() && IsPaused;

        /// <summary>
        /// Requires a pausable profile and a Running or RunningMalfunction state; Pausing, Starting
        /// and Paused all return false.
        /// </summary>
        public bool CanPause
        {
            get
            {
                if (CanProfileBePaused && NoActiveDisinfection())
                {
                    switch (ProfileState)
                    {
                        case ProfileState.Running:
                        case ProfileState.RunningMalfunction:
                            return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// A Paused task can be stopped as well as a running one; Pausing and Stopping cannot.
        /// </summary>
        public bool CanStop
        {
            get
            {
                if (NoActiveDisinfection() && CanProfileBeStopped)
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

        /// <summary>
        /// Goes to the task manager on every read instead of using the state held here.
        /// </summary>
        public TaskSchedule Schedule
        {
            get
            {
                Cfg profileInfo = _taskManager.GetProfileInfo<Cfg>(ProfileName, Name);
                return (TaskSchedule)profileInfo.schedule.DeepCopyStruct();
            }
        }

        public uint ScannedObjectCount => _profileStatistics.NumScaned;

        /// <summary>
        /// Threat counts come from the last threat Statistics snapshot; DetectedThreatCount falls
        /// back to 0 when that snapshot is null.
        /// </summary>
        public uint DetectedThreatCount => _threatStatistics?.ThreatsDetected ?? 0;

        public uint ManagedThreatCount => DisinfectedThreatCount + DeletedThreatCount;

        public uint QuarantinedThreatCount => (uint)(_threatStatistics?.ThreatsQuarantined + _threatStatistics.ThreatsBackedUp ?? 0u);

        /// <summary>
        /// Disinfected is derived: detected minus untreated minus deleted. E.g. 10 detected, 3
        /// untreated (threats, riskware and suspicious together) and 2 deleted give 5 disinfected,
        /// and ManagedThreatCount is then 5 + 2 = 7.
        /// </summary>
        public uint DisinfectedThreatCount => (uint)(_threatStatistics?.ThreatsDetected - NotProcessedCount - DeletedThreatCount ?? 0u);

        public uint DeletedThreatCount => _threatStatistics?.ThreatsDeleted ?? 0u;

        public uint NotProcessedCount => (uint)(_threatStatistics?.ThreatsUntreated + _threatStatistics.RiskwareUntreated + _threatStatistics.SuspiciousUntreated ?? 0u);

        public string CurrentObjectName => _profileStatistics.CurObject;

        /// <summary>
        /// Joins the scan objects of every ScanObjectStatistics entry with ';'; an empty list gives
        /// an empty string.
        /// </summary>
        public string RequestedScanObjects => string.Join(";", _profileStatistics.ScanObjectStatistics.Select((ScanObjectStatistics t) => t.ScanObjectInfo.ScanObjects));

        /// <summary>
        /// Both dates are local times, or DateTime.MinValue when the raw value is not a valid time;
        /// HasStartTime and HasLastStopTime test for that value.
        /// </summary>
        public DateTime StartDateTime => ToDateTime(_profileStatistics.StartTime);

        public DateTime LastStopDateTime => ToDateTime(_profileStatistics.FinishTime);

        /// <summary>
        /// Процент выполнения задачи
        /// </summary>
        public double CompletionPercent => _profileStatistics.Completion;

        /// <summary>
        /// Builds a new ScanObjectsInfo over the current statistics on every read.
        /// </summary>
        public IScanObjectsInfo ScanObjectsInfo => new ScanObjectsInfo(ScanObjectsStatistics);

        public string Description { get; private set; }

        /// <summary>
        /// While the task is running, its finish time is not reported as a last stop.
        /// </summary>
        public bool HasLastStopDateTime
        {
            get
            {
                if (!IsRunning)
                {
                    return HasLastStopTime;
                }

                return false;
            }
        }

        public bool HasLastStopTime => LastStopDateTime != DateTime.MinValue;

        public bool HasStartTime => StartDateTime != DateTime.MinValue;

        /// <summary>
        /// RemainingTime is offered only for a running task that has a start time.
        /// </summary>
        public bool RemainingTimeAvailable
        {
            get
            {
                if (IsRunning)
                {
                    return HasStartTime;
                }

                return false;
            }
        }

        public bool WasStarted { get; private set; }

        public DateTime? PausedTime { get; private set; }

        public bool HasPausedTime => PausedTime.HasValue;

        public string TaskName => Name;

        public uint SessionId { get; private set; }

        [Obsolete("Use SessionId instead")]
        public uint TaskId => SessionId;

        public SystemError LastError { get; set; }

        /// <summary>
        /// Uses FinishTime as the expected end. At 99% or more the result is Zero, and without a
        /// finish time it is MaxValue. A finish time up to 2 seconds in the past gives Zero and an
        /// older one MaxValue. A future one gives the gap; e.g. a finish at now + 45 s returns
        /// about 45 s.
        /// </summary>
        public TimeSpan RemainingTime
        {
            get
            {
                if (CompletionPercent.LargerOrNearlyEqual(99.0))
                {
                    return TimeSpan.Zero;
                }

                if (!HasLastStopTime)
                {
                    return TimeSpan.MaxValue;
                }

                if (LastStopDateTime < DateTime.Now)
                {
                    return (LastStopDateTime.AddSeconds(2.0) >= DateTime.Now) ? TimeSpan.Zero : TimeSpan.MaxValue;
                }

                return LastStopDateTime - DateTime.Now;
            }
        }

        /// <summary>
        /// Poll intervals: ChangeState gets 350 for run, resume and start requests and 5000 for
        /// pause, passed as literals equal to these constants.
        /// </summary>
        private const int RequestLiveTaskStatisticIntervalInMilliseconds = 350;
        private const int RequestPausedTaskStatisticIntervalInMilliseconds = 5000;

        /// <summary>
        /// Set to true by OnActiveDisinfectionStarted; nothing in this class sets it back, so once
        /// set, every Can* property stays false for this instance.
        /// </summary>
        private bool _isActiveDisinfectionRunning;

        private readonly IdleStateProvider _idleStateProvider;
        
        private readonly IQueuedOdsTaskCheckerService _queuedOdsTaskChecker;
        
        /// <summary>
        /// Guards OnProfileStateChanged, so state, session id, error and paused time are updated as
        /// one step per message.
        /// </summary>
        private readonly object _locker;

        /// <summary>
        /// Always replaced as a whole, by Start and by UpdateProfileStatistics, never changed in
        /// place here.
        /// </summary>
        private ProtectionStatisticsEx _profileStatistics;

        /// <summary>
        /// Replaced by Start and by UpdateThreatStatistics with the provider's result for the
        /// current session.
        /// </summary>
        private Statistics _threatStatistics;

        private readonly OptionalService<IThreatsInfoProvider> _threatsInfoProvider;
        
        private readonly ITaskManager _taskManager;

        /// <summary>
        /// Thread-pool timer that calls RefreshStatistics; UpdateStatisticsTimerState switches it
        /// on and off, and ChangeState sets its interval.
        /// </summary>
        private readonly ITimer _statisticsRefreshTimer;
        
        /// <summary>
        /// Throttled RefreshStatistics created by CreateThrottlerOnTp; it is executed after each
        /// reported state or error change.
        /// </summary>
        private readonly IDeferredAction _statisticsRefreshAction;

        private readonly IActiveDisinfectionWatcher _activeDisinfectionWatcher;

        /// <summary>
        /// Raised after a profile-modified message for this task has updated Description.
        /// </summary>
        public event EventHandler Modified;

        /// <summary>
        /// Raised after Start resets the statistics, and after a refresh in which either statistics
        /// source changed.
        /// </summary>
        public event EventHandler StatisticsChanged;

        /// <summary>
        /// Raised under the lock when the state or last error changes. It is also raised on active
        /// disinfection start, with the state unchanged and the disinfection flag's old and new
        /// values.
        /// </summary>
        public event Action<ProfileStatusChanges> ProfileStateChanged;

        /// <summary>
        /// The profile is read before the product events are subscribed, so the first message
        /// compares with a known state. The events start with empty handlers, as they are raised
        /// without a null check.
        /// </summary>
        public LiveScanTask(
            ScanTaskType scanTaskType,
            ProfileName profileName,
            string name,
            ITaskManager taskManager,
            IQueuedOdsTaskCheckerService queuedOdsTaskChecker,
            OptionalService<IThreatsInfoProvider> threatsInfoProvider,
            IActiveDisinfectionWatcher activeDisinfectionWatcher,
            ProductEvents productEvents,
            IdleStateProvider idleStateProvider)
        {
            Guard.IsNotNullOrEmpty(name);
            Guard.ArgumentIsNotNull(productEvents);
            _taskManager = Guard.EnsureArgumentIsNotNull(taskManager);
            _queuedOdsTaskChecker = Guard.EnsureArgumentIsNotNull(queuedOdsTaskChecker);
            _threatsInfoProvider = Guard.EnsureArgumentIsNotNull(threatsInfoProvider);
            _activeDisinfectionWatcher = Guard.EnsureArgumentIsNotNull(activeDisinfectionWatcher);
            _idleStateProvider = Guard.EnsureArgumentIsNotNull(idleStateProvider);
            _tracer = ComponentTracer.Get("Scan", this, false);
            _locker = new object();

            ScanTaskType = scanTaskType;
            ProfileName = profileName;
            Name = name;
            Modified = delegate { };
            StatisticsChanged = delegate { };
            ProfileStateChanged = delegate { };
            _profileStatistics = new ProtectionStatisticsEx();
            _threatStatistics = new Statistics();
            // Its on/off state is set by UpdateStatisticsTimerState, first reached through the
            // initial OnProfileStateChanged call below when the profile is read.
            _statisticsRefreshTimer = TimerFactory.CreateOnTp(OnRefreshStatisticsTimer, TimeSpan.FromMilliseconds(RequestLiveTaskStatisticIntervalInMilliseconds));
            _statisticsRefreshAction = DeferredActionFactory.CreateThrottlerOnTp(RefreshStatistics);
            // Read before the profile, so the first UpdateStatisticsTimerState call sees the
            // current idle state.
            IsIdleState = idleStateProvider.IsIdle;

            // If the profile can't be read, the flags stay false, Description stays null and
            // ProfileState keeps its default value until the first product message arrives.
            var profile = GetProfile();
            if (profile != null)
            {
                IsGroupTask = profile.IsGroupTask();
                IsTemporary = profile.IsTemporary();
                Description = profile.description;
                OnProfileStateChanged(profile);
            }

            productEvents.ProfileStateChanged += OnProfileStateChanged;
            productEvents.ProfileModified += OnProfileModified;
            SubscribeActiveDisinfectionStarted(activeDisinfectionWatcher);
            SubscribeIdleStateChange(idleStateProvider);
        }

        private IEnumerable<ScanObject> ScanObjectsStatistics => _profileStatistics.ScanObjectStatistics.Select((ScanObjectStatistics t) => t.ScanObjectInfo);

        /// <summary>
        /// Goes straight through RequestStateChange, so the poll interval is left as it is; the
        /// error code is kept only in LastError.
        /// </summary>
        public void Stop(RequestInitiatorType initiator = RequestInitiatorType.User)
        {
            TaskRequestState state = GetStateWithInitiator(TaskRequestState.Stop, initiator);
            RequestStateChange(state);
        }

        /// <summary>
        /// Запуск задачи.
        /// </summary>
        /// <returns>Код ошибки pragues</returns>
        public PragueErrorCode Start(RequestInitiatorType initiator = RequestInitiatorType.User)
        {
            // A paused or pausing task is first sent a Stop and then a Run, so starting restarts
            // the scan instead of resuming it. A failed Stop is only logged, and Run is still
            // requested.
            PausedTime = null;
            if (ProfileState == ProfileState.Paused || ProfileState == ProfileState.Pausing)
            {
                TaskRequestState state2 = GetStateWithInitiator(TaskRequestState.Stop, initiator);
                PragueErrorCode startPragueErrorCode = ChangeState(state2, 350);
                if (startPragueErrorCode != 0)
                {
                    _tracer.TraceError($"Task {Name} (SessionId={SessionId} type={ScanTaskType}): ChangeState({state2}) failed");
                }
            }

            TaskRequestState state = GetStateWithInitiator(TaskRequestState.Run, initiator);
            PragueErrorCode pragueErrorCode = ChangeState(state, 350);
            // Both statistics are cleared after the Run request whether or not it succeeded, and
            // subscribers are told at once.
            _profileStatistics = new ProtectionStatisticsEx();
            _threatStatistics = new Statistics();
            StatisticsChanged(this, EventArgs.Empty);
            return pragueErrorCode;
        }

        /// <summary>
        /// Sends the same Run request as Start, but without the preceding Stop and without clearing
        /// the statistics.
        /// </summary>
        public PragueErrorCode Resume(RequestInitiatorType initiator = RequestInitiatorType.User)
        {
            PausedTime = null;
            TaskRequestState state = GetStateWithInitiator(TaskRequestState.Run, initiator);
            return ChangeState(state, 350);
        }

        /// <summary>
        /// Switches polling to 5000 ms; whether the timer actually runs then is decided by
        /// UpdateStatisticsTimerState when the state message arrives.
        /// </summary>
        public PragueErrorCode Pause(RequestInitiatorType initiator = RequestInitiatorType.User)
        {
            TaskRequestState state = GetStateWithInitiator(TaskRequestState.Pause, initiator);
            return ChangeState(state, 5000);
        }

        /// <summary>
        /// Only for a running task. StopMode.Nothing is sent with EnableStopMode false. The request
        /// targets the profile mapped from ScanTaskType by GetProfileName, not the ProfileName
        /// property.
        /// </summary>
        public bool SetPostTaskAction(StopMode stopMode)
        {
            if (!IsRunning) {
                _tracer.TraceError($"Can't set post scan action for: {ProfileName} - {Name}. Task is not running");
                return false;
            }

            _tracer.TraceInformation($"Setting post scan action {stopMode} for: {ProfileName} - {Name}");

            OnDemandSettings task = new OnDemandSettings { 
                StopMode = (uint)stopMode,
                EnableStopMode = stopMode != StopMode.Nothing
            };

            PragueErrorCode error = _taskManager.TryAskAction(
                task, GetProfileName(ScanTaskType), AskActions.SetOdsRuntimeParams);

            if (error != 0) {
                _tracer.TraceError($"Can't set post scan action {stopMode} for: {ProfileName} - {Name}. Error code: {error}");
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Returns Nothing when the task is not running, when the query fails, or when the settings
        /// read back have EnableStopMode false; otherwise it returns their StopMode.
        /// </summary>
        public StopMode GetPostTaskAction()
        {
            if (!IsRunning)
            {
                _tracer.TraceInformation($"Try get post scan action for: {ProfileName} - {Name}. Task is not running");
                return StopMode.Nothing;
            }

            OnDemandSettings task = new OnDemandSettings();
            PragueErrorCode error = _taskManager.TryAskAction(
                task, GetProfileName(ScanTaskType), AskActions.GetOdsRuntimeParams);

            if (error != 0) {
                _tracer.TraceWarning($"Can't get post scan action for: {ProfileName} - {Name}. Error code: {error}");
                return StopMode.Nothing;
            }
            
            return task.EnableStopMode ? (StopMode)task.StopMode : StopMode.Nothing;
        }
        
        /// <summary>
        /// Called by the timer, by the throttled action and by callers. Threat statistics are
        /// fetched even when the profile read fails. StatisticsChanged fires once if either part
        /// changed.
        /// </summary>
        public void RefreshStatistics()
        {
            _tracer.TraceMethodStart();

            var profile = GetProfile();
            // Captured once, so both updates use the same session even if a state message changes
            // SessionId meanwhile.
            var currentSessionId = SessionId;

            bool hasResults = false;

            if (profile == null)
                _tracer.TraceMethodWarning("Skipping statistics update because can't get a new profile state.");
            else
                hasResults |= UpdateProfileStatistics(profile, currentSessionId);
            
            hasResults |= UpdateThreatStatistics(currentSessionId);

            if (hasResults)
                StatisticsChanged(this, EventArgs.Empty);

            _tracer.TraceMethodFinish();
        }

        public override string ToString() => $"[{Name} ({ProfileName}): {ProfileState}; LastError={LastError}]";

        internal static string DumpStatistics(ProtectionStatisticsEx stat)
        {
            return $"Progress={stat.Completion}%, "
                 + $"StartTime={ToDateTimeDebug(stat.StartTime)} FinishTime={ToDateTimeDebug(stat.FinishTime)}, "
                 + $"Objects={stat.NumScaned}";
        }

        private static DateTime ToDateTime(uint dateTime)
        {
            return DateTimeConverter.IsValidTime(dateTime) 
                ? DateTimeConverter.DateTimeFrom(dateTime).ToLocalTimeSafe(true) 
                : DateTime.MinValue;
        }

        private static string ToDateTimeDebug(uint dateTime)
        {
            return DateTimeConverter.IsValidTime(dateTime)
                ? DateTimeConverter.DateTimeFrom(dateTime).ToLocalTimeSafe(true).ToString("yyyy-MM-dd hh:mm:ss.fff")
                : "<<not set>>";
        }

        private TaskRequestState GetStateWithInitiator(TaskRequestState state, RequestInitiatorType initiator)
        {
            return TaskRequestStateExtensions.GetStateWithInitiator(state, initiator);
        }

        private void OnRefreshStatisticsTimer()
        {
            _tracer.TraceInformation("Refresh statistics on timer");
            RefreshStatistics();
        }

        /// <summary>
        /// Returns null on failure after logging the error code and message; callers skip their
        /// update on null.
        /// </summary>
        private Profile GetProfile()
        {
            _tracer.TraceInformation($"Getting profile for ProfileName = {ProfileName}, Native profile name = {Name}");
            
            if (!_taskManager.TryGetProfileInfo(ProfileName, Name, out Profile p, out ProfileErrorResult e))
            {
                _tracer.TraceError($"Attempt to get profile for Profile Name = {ProfileName}, Native profile name = {Name}, ErrorCode = {e.ErrorValue}, Message = {e.Message}");
                return null;
            }
            
            return p;
        }

        /// <summary>
        /// Maps the task type to the profile used for ODS runtime parameter requests.
        /// RemovablesScan shares CustomAreaScan, and any unlisted type throws
        /// UnexpectedValueException.
        /// </summary>
        private static ProfileName GetProfileName(ScanTaskType scanTaskType)
        {
            return scanTaskType switch
            {
                ScanTaskType.RemovablesScan => ProfileName.CustomAreaScan,
                ScanTaskType.ActiveThreatCure => ProfileName.ActiveDisinfect,
                ScanTaskType.CustomAreaScan => ProfileName.CustomAreaScan,
                ScanTaskType.IdleScan => ProfileName.IdleScan,
                ScanTaskType.FullScan => ProfileName.FullScan,
                ScanTaskType.VulnerabilityScan => ProfileName.VulnerabilityScan,
                ScanTaskType.CriticalAreaScan => ProfileName.CriticalAreaScan,
                ScanTaskType.QScan => ProfileName.QScan,
                ScanTaskType.UnwantedProductDiscoveryTask => ProfileName.UnwantedProductDiscoveryTask,
                ScanTaskType.IntegrityCheck => ProfileName.IntegrityCheck,
                ScanTaskType.ContextScan => ProfileName.ContextScan,
                ScanTaskType.PlcInvestigateTask => ProfileName.PlcInvestigateTask,
                ScanTaskType.PlcCheckTask => ProfileName.PlcCheckTask,
                _ => throw new UnexpectedValueException(scanTaskType),
            };
        }

        /// <summary>
        /// The boolean result of TrySetProfileState is ignored. The error code is returned and also
        /// converted into LastError, where IsLastTaskFailed sees it until the next state message
        /// overwrites it.
        /// </summary>
        private PragueErrorCode RequestStateChange(TaskRequestState state, DelayFlags flags = DelayFlags.None)
        {
            _taskManager.TrySetProfileState(Name, state, flags, out var errorCode);
            LastError = SystemErrorConverter.Convert(errorCode);
            _tracer.TraceMethodInfo($"Request task {Name} ask state change to {state}. errorCode={errorCode} (0x{(int)errorCode:X}); LastError={LastError}");
            return errorCode;
        }

        /// <summary>
        /// Only state changes made through this method adjust the polling interval; Stop does not.
        /// </summary>
        private PragueErrorCode ChangeState(TaskRequestState newState, int updateTimerInterval)
        {
            var pe = RequestStateChange(newState);
            _statisticsRefreshTimer.Interval = TimeSpan.FromMilliseconds(updateTimerInterval);
            return pe;
        }

        /// <summary>
        /// Each handler is wrapped by WeakEventHandler.Wrap together with a lambda that removes it
        /// from the same event.
        /// </summary>
        private void SubscribeActiveDisinfectionStarted(IActiveDisinfectionWatcher activeDisinfectionWatcher)
        {
            activeDisinfectionWatcher.ActiveDisinfectionStarted += WeakEventHandler.Wrap(
                OnActiveDisinfectionStarted, eh => activeDisinfectionWatcher.ActiveDisinfectionStarted -= eh);
        }

        private void SubscribeIdleStateChange(IdleStateProvider idleStateProvider)
        {
            idleStateProvider.IdleStarted += WeakEventHandler.Wrap(OnIdleStarted, eh => idleStateProvider.IdleStarted -= eh);
            idleStateProvider.IdleStopped += WeakEventHandler.Wrap(OnIdleStopped, eh => idleStateProvider.IdleStopped -= eh);
        }

        /// <summary>
        /// Idle changes only switch polling on or off; state, errors and events are left untouched.
        /// </summary>
        private void OnIdleStarted(object o, EventArgs e)
        {
            IsIdleState = true;
            UpdateStatisticsTimerState();
        }

        private void OnIdleStopped(object o, EventArgs e)
        {
            IsIdleState = false;
            UpdateStatisticsTimerState();
        }

        /// <summary>
        /// Ignored while SessionId equals uint.MaxValue. Otherwise the flag is set, and subscribers
        /// get a change whose state and session are the same on both sides while the disinfection
        /// flag goes from its old value to true.
        /// </summary>
        private void OnActiveDisinfectionStarted(object o, EventArgs e)
        {
            if (SessionId != 4294967295u)
            {
                bool oldIsActiveDisinfectionRunning = _isActiveDisinfectionRunning;
                _isActiveDisinfectionRunning = true;
                ProfileStateChanged(new ProfileStatusChanges(this, ProfileState,
                    ProfileState, SessionId, SessionId, oldIsActiveDisinfectionRunning, _isActiveDisinfectionRunning));
            }
        }

        /// <summary>
        /// Messages for every profile arrive here; only those whose name equals Name are applied.
        /// </summary>
        protected virtual void OnProfileStateChanged(object sender, PragueMessageArgs<ProfileBase> args)
        {
            if (args.Message.name == Name)
            {
                _tracer.TraceInformation($"ProfileStateChanged received for {Name}");
                OnProfileStateChanged(args.Message);
            }
        }

        /// <summary>
        /// Old values are saved before they are overwritten, for the change event. The new state is
        /// stored before the timer update, so UpdateStatisticsTimerState reads it.
        /// </summary>
        private void OnProfileStateChanged(ProfileBase newProfileState)
        {
            lock (_locker)
            {
                _tracer.TraceMethodStart();
                ProfileState oldProfileState = ProfileState;
                ProfileState = (ProfileState)newProfileState.state;
                ProfileState result = ProfileState;
                SystemError oldLastError = LastError;
                uint oldSessionId = SessionId;
                SessionId = newProfileState.id;
                // PausedTime is stamped only on a move from a running state into Paused or
                // Pausing; Start and Resume clear it.
                bool isRunningState = oldProfileState.IsRunning();
                if (isRunningState && (result == ProfileState.Paused || result == ProfileState.Pausing))
                {
                    PausedTime = new DateTime?(DateTime.Now);
                }

                // A direct move from Paused to Starting is stored and reported as Resuming.
                // Both the property and the value passed to subscribers carry Resuming, not
                // Starting.
                if (oldProfileState == ProfileState.Paused && result == ProfileState.Starting)
                {
                    result = (ProfileState = ProfileState.Resuming);
                }

                if (result == ProfileState.Paused)
                {
                    IsPausedDueToOptimization = _queuedOdsTaskChecker.IsQueuedOdsTask(newProfileState.name);
                }

                UpdateStatisticsTimerState();
                bool nowRunning = result.IsRunning();
                // An error code that cannot be converted is stored as UndefinedError.
                if (!SystemErrorConverter.TryConvert(newProfileState.lastErr, out var lastErrSys))
                    lastErrSys = SystemError.UndefinedError;
                LastError = lastErrSys;
                if (LastError != 0)
                    _tracer.TraceWarning($"Task {Name} last error: {LastError} systemError={lastErrSys} (0x{(int)lastErrSys:X})");
                // Once any message shows a running state, this stays true.
                WasStarted |= nowRunning;
                // The event and refresh follow only a change of state or error; e.g. a message
                // with the same state and error but a new session id updates SessionId without
                // notifying anyone.
                if (oldProfileState != result || !(oldLastError == lastErrSys))
                {
                    ProfileStateChanged(new ProfileStatusChanges(this, oldProfileState,
                        result, oldSessionId, SessionId, _isActiveDisinfectionRunning, _isActiveDisinfectionRunning));
                    _statisticsRefreshAction.Execute();
                }

                _tracer.TraceMethodFinish($"Task {Name} state changed from {oldProfileState} (oldId={oldSessionId}) to {result} (newId={SessionId}) lastErr:{(int)newProfileState.lastErr:X}");
            }
        }

        /// <summary>
        /// Polling runs only while the task is running and not idle; e.g. going idle mid-scan stops
        /// the timer, and leaving idle starts it again if the task is still running.
        /// </summary>
        private void UpdateStatisticsTimerState()
        {
            bool shouldBeEnabled = !IsIdleState && ProfileState.IsRunning();
            _tracer.TraceInformation($"StatisticsRefreshTimer set IsEnabled {shouldBeEnabled} for {Name}. IdleState={IsIdleState}; ProfileState={ProfileState}.");
            _statisticsRefreshTimer.Set(shouldBeEnabled);
        }

        /// <summary>
        /// Messages for other profiles are ignored; for this one only Description is refreshed
        /// before Modified is raised.
        /// </summary>
        private void OnProfileModified(object sender, PragueMessageArgs<ProfileBase> args)
        {
            ProfileBase message = args.Message;
            if (message.name != Name)
            {
                return;
            }

            _tracer.TraceInformation("Profile Modified for scan task " + Name);
            Description = message.description;
            OnModified();
        }

        private void OnModified()
        {
            Modified(this, EventArgs.Empty);
        }

        private bool NoActiveDisinfection()
        {
            return !_isActiveDisinfectionRunning;
        }

        [ExcludeFromCodeCoverage]
        private bool UpdateProfileStatistics(Profile profile, ulong currentSessionId)
        {
            PragueStruct stat = profile.statistics;

            _tracer.TraceMethodCall($"Task {Name} (SessionId={currentSessionId} type={ScanTaskType}): statistics session id={profile.id}; has statistics={stat != null}");

            if (currentSessionId != profile.id)
            {
                _tracer.TraceDebug($"Skip statistics from session {profile.id} (0x{profile.id:X8}) because current session is {currentSessionId} (0x{currentSessionId:X8})");
                return false;
            }

            if (stat == null)
            {
                _tracer.TraceDebug($"Skip statistics update from task {Name} session {profile.id} (0x{profile.id:X8}) because statistics are not available.");
                return false;
            }

            if (!(stat is ProtectionStatisticsEx newPs))
            {
                _tracer.TraceError($"Task {Name} (SessionId={currentSessionId} type={ScanTaskType}): expected statistics of type {nameof(ProtectionStatisticsEx)}, but received statistics of type {stat.GetType().Name}. ");
                return false;
            }
            
            _tracer.TraceDebug($"Statistics updated for task {Name} (SessionId={currentSessionId} type={ScanTaskType})\r\n" +
                               $"Old statistics: {DumpStatistics(_profileStatistics)}\r\n" +
                               $"New statistics: {DumpStatistics(newPs)}");
            
            _profileStatistics = newPs;
            return true;
        }

        [ExcludeFromCodeCoverage]
        private bool UpdateThreatStatistics(uint currentSessionId)
        {
            _tracer.TraceMethodStart();
            Statistics oldStatistics = _threatStatistics;
            
            if (_threatsInfoProvider.IsAvailable)
                _threatStatistics = _threatsInfoProvider.ServiceInstance.GetTaskThreatStatistics(currentSessionId);
            else
                _tracer.TraceWarning("Could not update ThreatStatistics due to IThreatsInfoProvider is not available. " +
                                     "Please turn on related features to complete statistics.");
            

            bool hasChanged = !Equals(_threatStatistics, oldStatistics);

            if (hasChanged)
                _tracer.TraceDebug($"New statistics: {_threatStatistics?.Dump()}");

            _tracer.TraceMethodFinish(
                $"Threats statistics {(hasChanged ? "" : "not ")}changed. ThreatsDetected: old={oldStatistics?.ThreatsDetected} new={_threatStatistics?.ThreatsDetected}");
            return hasChanged;
        }
    }
}
