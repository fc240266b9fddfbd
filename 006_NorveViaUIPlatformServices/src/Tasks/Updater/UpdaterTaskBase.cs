/*
 * Tracks an updater task's execution state, progress and last-run results for the UI by following
 * native task events, but only while the product is not idle. Idle-start and idle-stop
 * notifications unsubscribe from or resubscribe to task events, and the constructor applies the
 * current idle state right away. Each task state change is mapped to an execution state and a
 * profile state, then handled on the UI thread: the progress timer is started or stopped, the
 * cached progress and finish statistics are dropped, and events are raised. While an MSP install
 * is still pending after an update, the timer keeps running and progress is capped at 95 percent.
 * Finish statistics come from the live task session first, then from task manager statistics, then
 * from an empty default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Product.Common;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Product.Update;
using NorveVia.Platform.NativeInterop.Eka.Ui.Facade;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Platform.Services.Tasks.Common;
using System;
using System.Globalization;
using System.Windows.Threading;
using ProfileState = NorveVia.Platform.NativeInterop.Enums.Product.Common.ProfileState;
using TaskState = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskState;
using TaskStateReason = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskStateReason;
using TaskExecutionState = NorveVia.Platform.NativeInterop.Enums.TaskManager.TaskExecutionState;
using EkaTaskExecutionState = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskExecutionState;
using ITaskManager = NorveVia.Platform.NativeInterop.ITaskManager;
using IEkaV2TaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.UI.Platform.Services.Tasks.Updater;

/// <summary>
/// Derived classes supply the task and profile names. The public state properties read the lazily
/// cached ProgressInfo and FinishStatistics, so their values change only after OnStatisticsChanged
/// clears those caches.
/// </summary>
public abstract class UpdaterTaskBase : IUpdaterTaskBase
{
    public event EventHandler StateChanged = EmptyDelegate.For<EventHandler>();

    /// <summary>
    /// Arguments are the sender, stop info (non-null only when the mapped state is Finished), the
    /// old profile state and the new one. It is raised on the thread that delivered the task event,
    /// while StateChanged and StatisticsChanged are raised from UI-thread or timer code.
    /// </summary>
    public event Action<UpdaterTaskBase, StopInfo?, ProfileState, ProfileState> ProfileStateChanged = delegate {};

    public event EventHandler StatisticsChanged = EmptyDelegate.For<EventHandler>();

    public TaskExecutionState TaskState { get; private set; }

    public ProfileState ProfileState { get; private set; }

    public string CurrentSource => ProgressInfo.SelectedSource;

    /// <summary>
    /// Turns the percent figure into a fraction, so 80 becomes 0.8, or 0.76 while MSP is pending
    /// because ProgressInfo first scales 80 to 76.
    /// </summary>
    public double ProcessPercentCompleted => ProgressInfo.Percent * 0.01;

    public ulong DownloadedSizeInBytes => ProgressInfo.DownloadedSizeTotal;

    public uint DownloadSpeedInBytesPerSecond => ProgressInfo.DownloadSpeed;

    public bool? IsLastRunSuccessful => FinishStatistics.IsLastRunSuccessful;

    public DateTime? LastStartTime => FinishStatistics.LastStartTime;

    public DateTime? LastFinishTime => FinishStatistics.LastFinishTime;

    public ResultCode? ResultCodeOpt => FinishStatistics.ResultCode;

    public PragueErrorCode? ErrorCodeOpt  => FinishStatistics.PragueErrorCode;

    public DateTime? LastSuccessfulUpdateDateTime => LastFinishTime;

    public string Description => "";

    public bool IsGroupTask => false;

    public bool IsRollbackTask => false;

    public virtual bool IsRunning => TaskState.IsRunning();

    /// <summary>
    /// Starts as true, is cleared when the task enters a running state, and is set again only by
    /// the MSP-finished handler. It has an effect only when the MSP subscription is available.
    /// </summary>
    private bool _mspFinished = true;

    /// <summary>
    /// Guards the idle handler wiring and the subscribe/unsubscribe flag, because idle events can
    /// arrive on other threads.
    /// </summary>
    private readonly object _sync = new();

    protected UpdaterTaskBase(
        string taskName,
        ProfileName profileName,
        ITaskManager taskManager,
        IEkaV2TaskManager ekaV2TaskManager,
        ITaskStateEventsSubscription taskStateEventsSubscription,
        OptionalService<MspInstallFinishedEventsSubscription> mspEventsSubscription,
        IUpdateStatisticsAdapter updateStatisticsAdapter,
        IdleStateProvider idleStateProvider)
    {
        _taskName = Guard.EnsureArgumentIsNotNull(taskName);
        _profileName = profileName;
        _idleStateProvider = Guard.EnsureArgumentIsNotNull(idleStateProvider);
        _basesUpdateStatisticsAdapter = Guard.EnsureArgumentIsNotNull(updateStatisticsAdapter);
        TaskManager = Guard.EnsureArgumentIsNotNull(taskManager);
        _taskEventsSubscription = Guard.EnsureArgumentIsNotNull(taskStateEventsSubscription);
        _mspEventsSubscription = Guard.EnsureArgumentIsNotNull(mspEventsSubscription);
        // The profile is fetched once and later used only to open the existing task session.
        _profile = Guard.EnsureArgumentIsNotNull(ekaV2TaskManager).GetTaskProfile(taskName);
        // The one-second thread-pool timer is not started here; each tick clears the caches and
        // raises StatisticsChanged.
        _updateTaskProgressTimer = TimerFactory.CreateOnTp(OnUpdateTaskProgressTimer, TimeSpan.FromSeconds(1));
        TraceInfo($".ctor TaskState: {TaskState} IsIdle: {idleStateProvider.IsIdle}");
        // The idle handlers are attached before IsIdle is read, and the matching handler runs
        // right away. The object therefore starts either unsubscribed or subscribed with the
        // current task state already applied.
        lock (_sync)
        {
            _idleStateProvider.IdleStarted += OnIdleStarted;
            _idleStateProvider.IdleStopped += OnIdleStopped;
            if (_idleStateProvider.IsIdle)
            {
                OnIdleStarted();
            }
            else
            {
                OnIdleStopped();
            }
            
            if (_mspEventsSubscription.IsAvailable)
            {
                _mspEventsSubscription.ServiceInstance.OnMspInstallFinishedEvent += OnMspInstallFinished;
            }
        }
    }
    /// <summary>
    /// Returns the id field of the profile info that TryGetProfileInfo fills in for this profile
    /// and task name; the call's result is not checked.
    /// </summary>
    public uint GetCurrentSessionId()
    {
        ProfileBase profile = default;
        ProfileErrorResult error = default;
        TaskManager.TryGetProfileInfo(_profileName, _taskName, out profile, out error);
        return profile.id;
    }

    public UpdateFinishStatistics GetStatistics()
    {
        // Each source returns null when it cannot produce data, so the next one is tried, and an
        // empty instance is the final fallback.
        return GetLastUpdateInfoFromTask() ?? GetLastUpdateInfoFromStatistics() ?? new UpdateFinishStatistics();
    }

    public ProgressInfo GetProgressInfo()
    {
        ProgressInfo info;
        ResultCode result = _basesUpdateStatisticsAdapter.GetStatistics(_taskName, out info);
        // When the adapter reports a failure, whatever info it still produced is returned, or an
        // empty ProgressInfo if there was none, so callers never get null.
        if (result != ResultCode.sOk)
        {
            TraceError($"GetStatistics failed with {result}");
            return info ?? new ProgressInfo();
        }
        else
        {
            if (info == null)
            {
                TraceError("missing statistics");
                return new ProgressInfo();
            }
            TraceInfo("GetStatistics Percent={0} SelectedSource={1} StartTime={2} DownloadedSizeTotal={3} Duration={4} DownloadSpeed={5} FileName={6}",
                info.Percent, info.SelectedSource, info.StartTime, info.DownloadedSizeTotal, info.Duration, info.DownloadSpeed, info.FileName);

            return info;
        }
    }

    /// <summary>
    /// Clearing both caches makes the next property read query the adapter and the statistics
    /// sources again. This runs both on timer ticks from the thread pool and from UI-thread
    /// handlers.
    /// </summary>
    protected virtual void OnStatisticsChanged()
    {
        TraceInfo("Reset statistics and fire StatisticsChanged");
        _finishStatisticsCache = null;
        _basesProgressInfoCache = null;
        StatisticsChanged(this, EventArgs.Empty);
    }

    protected void OnTaskStateChanged()
    {
        StateChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// The work is moved to the UI thread. Task state is updated first, the timer decision reads
    /// that new state, and the caches are cleared before the events fire so handlers read fresh
    /// values. oldState is used only for logging.
    /// </summary>
    protected virtual void OnTaskStateChangedImpl(TaskExecutionState oldState, TaskState newState)
    {
        Executers.InUiAsync(() =>
        {
            UpdateBasesTaskState(newState);

            TraceInfo(
                $"Task state changed. New state: {newState}. Old state: {oldState}.");
            // For example, a task that stopped with reason Completed while MSP is still pending
            // keeps the timer running. A failed task, or a completed one whose MSP install has
            // finished, stops it.
            var progressTimerNeeded = TaskState.IsRunning() || (!MspFinished && BasesTaskCompleted);
            if (progressTimerNeeded)
            {
                EnableProgressTimer();
            }
            else
            {
                DisableProgressTimer();
            }

            OnStatisticsChanged();
            OnTaskStateChanged();
        });
    }

    /// <summary>
    /// Fetched on first read after each cache reset, then reused until OnStatisticsChanged clears
    /// it again.
    /// </summary>
    protected ProgressInfo BasesProgressInfo => _basesProgressInfoCache ?? (_basesProgressInfoCache = GetProgressInfo());

    /// <summary>
    /// With no MSP subscription available, MSP always counts as finished, so neither the 95 percent
    /// cap nor the extra timer time applies.
    /// </summary>
    protected bool MspFinished => !_mspEventsSubscription.IsAvailable || _mspFinished;

    protected bool BasesTaskCompleted { get; private set; }

    protected ProgressInfo ProgressInfo
    {
        get
        {
            // Works on a deep copy, so the scaling never changes the cached object. Scaling the
            // cache itself would shrink the value again on every read.
            var info = BasesProgressInfo.DeepCopy();
            if (!MspFinished)
            {
                // Holds back the last 5 percent for the MSP install, so a finished download
                // showing 100 reads as 95 until the MSP event arrives.
                info.Percent = info.Percent * 95 / 100;
            }
            return info;
        }
    }

    protected ITaskManager TaskManager { get; private set; }

    /// <summary>
    /// Formats with the current culture, unlike TraceInfo, which uses the invariant culture. Both
    /// add the type name and hash code to tell instances apart.
    /// </summary>
    protected void TraceError(string format, params object?[] args) =>
        _trace.TraceError($"{GetType().Name}: {string.Format(format, args)} hc={GetHashCode()}");

    protected void TraceInfo(string format, params object?[] args) =>
        _trace.TraceInformation($"{GetType().Name}: {string.Format(CultureInfo.InvariantCulture, format, args)} hc={GetHashCode()}");

    private static readonly ComponentTracer _trace = ComponentTracer.Get("Updater");
    private TaskStateEvents? _taskEvents;
    private bool _subscribedOnTaskEvents;
    private volatile ProgressInfo? _basesProgressInfoCache;
    private volatile UpdateFinishStatistics? _finishStatisticsCache;
    private readonly IdleStateProvider _idleStateProvider;

    /// <summary>
    /// Cached like BasesProgressInfo and dropped by OnStatisticsChanged.
    /// </summary>
    private UpdateFinishStatistics FinishStatistics => _finishStatisticsCache ?? (_finishStatisticsCache = GetStatistics());

    private readonly string _taskName;
    private readonly ProfileName _profileName;
    private readonly ITaskStateEventsSubscription _taskEventsSubscription;
    private readonly OptionalService<MspInstallFinishedEventsSubscription> _mspEventsSubscription;
    private readonly ITaskProfile _profile;
    private readonly ITimer _updateTaskProgressTimer;
    private ITaskSession? _taskSession;
    private readonly IUpdateStatisticsAdapter _basesUpdateStatisticsAdapter;

    private void UpdateBasesTaskState(TaskState newState)
    {
        TaskState = ToExecutionState(newState);

        // Reset on every change. It is true only for Completed or Stopped with reason Completed.
        BasesTaskCompleted = false;
        // Any running state clears the MSP flag, so after a later completion progress keeps
        // refreshing until the MSP-finished event sets it back.
        if (TaskState.IsRunning())
        {
            TraceInfo("Start waiting for msp installation after update task is completed");
            _mspFinished = false;
        }

        // The `is` pattern is checked first and the reason test is joined with &&, so both the
        // Completed and Stopped states need reason Completed.
        if (TaskState is TaskExecutionState.Completed or TaskExecutionState.Stopped && newState.Reason == TaskStateReason.Completed)
        {
            BasesTaskCompleted = true;
        }
    }

    private void OnUpdateTaskProgressTimer()
    {
        OnStatisticsChanged();
    }

    private void EnableProgressTimer()
    {
        _updateTaskProgressTimer.Start();
        TraceInfo("Statistics is updating");
    }

    private void DisableProgressTimer()
    {
        _updateTaskProgressTimer.Stop();
        TraceInfo("Statistics is not updating");
    }

    /// <summary>
    /// Runs under the lock and is guarded by the flag, so repeated idle-stop events subscribe only
    /// once. It also opens the existing session so the current state can be read.
    /// </summary>
    private void SubscribeOnEvents()
    {
        lock (_sync)
        {
            if (!_subscribedOnTaskEvents)
            {
                _taskEvents = _taskEventsSubscription.SubscribeOnTaskEvents(_taskName);
                _taskEvents.OnTaskStateChangedEvent += OnTaskStateChanged;
                _taskSession = GetTaskSession();

                _subscribedOnTaskEvents = true;
            }
        }
    }

    /// <summary>
    /// OpenExisting does not create a session. The result code is only logged, and callers must
    /// handle a null session.
    /// </summary>
    private ITaskSession? GetTaskSession()
    {
        ResultCode r = _profile.CreateTaskSession(
            ITaskProfile.SessionCreationDisposition.OpenExisting,
            null,
            out var newSession);

        TraceInfo($"Result of creating a task execution session: {r}");
        return newSession;
    }

    /// <summary>
    /// _taskSession is left in place, so finish statistics can still be read from the last session
    /// while the product is idle.
    /// </summary>
    private void UnsubscribeFromEvents()
    {
        lock (_sync)
        {
            if (_subscribedOnTaskEvents)
            {
                _taskEvents!.OnTaskStateChangedEvent -= OnTaskStateChanged;
                _taskEvents.Dispose();
                _taskEvents = null;
                _subscribedOnTaskEvents = false;
            }
        }
    }

    /// <summary>
    /// Keeps the session that sent the event as the current one, then works out the profile state.
    /// Stopped first maps to Finished, and the stop reason then refines it.
    /// </summary>
    private void OnTaskStateChanged(
        ITaskSession session,
        TaskSessionDescriptor sessionDescriptor,
        TaskState previousState,
        TaskState currentState,
        RequestInformation requestInformation)
    {
        _taskSession = session;
        var oldProfileState = ProfileState;
        var newExecState = ToExecutionState(currentState);
        var newProfileState = newExecState switch
        {
            TaskExecutionState.Idle => ProfileState.Idle,
            TaskExecutionState.SuspendedByUser => ProfileState.StoppedByUser,
            TaskExecutionState.SuspendedByTaskManager => ProfileState.StoppedAutomatically,
            TaskExecutionState.StartedAutomatic => ProfileState.StartedAutomatic,
            TaskExecutionState.StartedManual => ProfileState.StartedManual,
            TaskExecutionState.Failed => ProfileState.Faulted,
            TaskExecutionState.Completed => ProfileState.Completing,
            TaskExecutionState.Stopped => ProfileState.Finished,
            _ => throw new UnexpectedValueException(newExecState)
        };

        var stopInfo = (StopInfo?)null;
        // For example, Stopped with reason Completed becomes Completed after asserting a
        // non-negative result code. Abort stays Finished, StopTaskByReboot becomes
        // StoppedByRestartTask, and any other reason fails the guard while keeping Finished.
        if (newProfileState == ProfileState.Finished)
        {
            var info = new StopInfo((ResultCode)currentState.ResultCode, currentState.Reason, requestInformation.Initiator.InitiatorType);
            stopInfo = info;
            switch (info.Reason)
            {
                case TaskStateReason.Completed:
                    Guard.Assert(info.ResultCode >= ResultCode.sOk);
                    newProfileState = ProfileState.Completed;
                    break;
                case TaskStateReason.Abort:
                    newProfileState = ProfileState.Finished;
                    break;
                case TaskStateReason.StopTaskByReboot:
                    newProfileState = ProfileState.StoppedByRestartTask;
                    break;
                default:
                    Guard.Fail($"Enexpectad task stop reason: {info.Reason}");
                    break;
            }
        }

        // ProfileState is set and its event raised at once, on the event thread. TaskState is
        // passed as the old state because UpdateBasesTaskState only changes it later, on the UI
        // thread.
        ProfileState = newProfileState;
        _trace.TraceDebug($"Task state changed from {oldProfileState} to {newExecState}. stopInfo='{stopInfo}'");
        ProfileStateChanged(this, stopInfo, oldProfileState, newProfileState);
        OnTaskStateChangedImpl(TaskState, currentState);
    }

    /// <summary>
    /// Order matters: the Stopped arm with reason NeverRun must come before the general Stopped arm
    /// so a never-run task reads as Idle. Any unlisted state throws.
    /// </summary>
    private TaskExecutionState ToExecutionState(TaskState state)
    {
        return state switch
        {
            {State: EkaTaskExecutionState.Stopped, Reason: TaskStateReason.NeverRun } => TaskExecutionState.Idle,
            {State: EkaTaskExecutionState.Idle} => TaskExecutionState.Idle,
            {State: EkaTaskExecutionState.StartedAutomatic} => TaskExecutionState.StartedAutomatic,
            {State: EkaTaskExecutionState.StartedManual} => TaskExecutionState.StartedManual,
            {State: EkaTaskExecutionState.SuspendedByUser} => TaskExecutionState.SuspendedByUser,
            {State: EkaTaskExecutionState.SuspendedByTaskManager} => TaskExecutionState.SuspendedByTaskManager,
            {State: EkaTaskExecutionState.Failed} => TaskExecutionState.Failed,
            {State: EkaTaskExecutionState.Stopped} => TaskExecutionState.Stopped,
            _ => throw new UnexpectedValueException(state)
        };
    }

    /// <summary>
    /// Marks the task idle, stops the timer and drops the task subscription without raising any
    /// event.
    /// </summary>
    private void OnIdleStarted()
    {
        TaskState = TaskExecutionState.Idle;
        TraceInfo("New state: 0 (product is idle)");
        DisableProgressTimer();
        UnsubscribeFromEvents();
    }

    /// <summary>
    /// After subscribing, reads the session's current state and sends it through the same path as a
    /// live event, with Idle as the old state. With no session, nothing else happens.
    /// </summary>
    private void OnIdleStopped()
    {
        SubscribeOnEvents();

        ITaskSession? session = _taskSession;
        if (session is null)
        {
            return;
        }

        OnTaskStateChangedImpl(TaskExecutionState.Idle, session.GetState(TaskManagerTaskBase.RequestInformation()));
    }

    private void OnIdleStarted(object sender, EventArgs args)
    {
        TraceInfo("OnIdleStarted event");
        OnIdleStarted();
    }

    private void OnIdleStopped(object sender, EventArgs args)
    {
        TraceInfo("OnIdleStopped event");
        OnIdleStopped();
    }

    /// <summary>
    /// Returns null, so GetStatistics falls back, when there is no session, the task never ran, the
    /// start time is invalid, or a successful run has a start year of 1970 or earlier. A run counts
    /// as successful for sOk or sTm_OperationNotRequired.
    /// </summary>
    private UpdateFinishStatistics? GetLastUpdateInfoFromTask()
    {
        var lastFinishTime = DateTime.MinValue;
        var isLastRunSuccessful = false;

        ITaskSession? session = _taskSession;
        if (session is null)
        {
            _trace.TraceMethodInfo("taskSession is null");
            return null;
        }
            
        TaskTimestamps timestamps = session.GetTimestamps();
        TaskState state = session.GetState(TaskManagerTaskBase.RequestInformation());
            
        if (state.IsNeverRun())
        {
            _trace.TraceMethodInfo("Task is never run");
            return null;
        }

        ResultCode resultCode = (ResultCode)state.ResultCode;
        isLastRunSuccessful = resultCode is ResultCode.sOk or ResultCode.sTm_OperationNotRequired;
        TraceInfo("InfoFromTask: TaskTimestamps: StartTime={0} (utc), Duration={1}, ResultCode={2} (0x{3:X8})", timestamps.StartTime, timestamps.Duration, resultCode, (int)resultCode);

        if (!timestamps.StartTime.IsValid())
        {
            TraceInfo("InfoFromTask: Invalid TaskTimestamps.StartTime = {0} (utc)", timestamps.StartTime);
            return null;
        }

        var lastStartTime = timestamps.StartTime.ToLocalTimeSafe();
        if (lastStartTime.Year > 1970)
        {
            // Duration is treated as ticks and converted to milliseconds, so 600,000,000 ticks
            // divided by 10,000 gives 60,000 ms, a finish time one minute after the start.
            lastFinishTime = lastStartTime.Add(TimeSpan.FromMilliseconds(timestamps.Duration / (double)TimeSpan.TicksPerMillisecond));
        }
        else if (isLastRunSuccessful)
        {
            TraceInfo("InfoFromTask: Invalid LastFinishTime ({0}) but IsLastRunSuccessful is true", lastFinishTime);
            return null;
        }

        // An empty string for sOk leaves the trace line without an error suffix.
        var errorStr = resultCode == ResultCode.sOk ? "" : $"Error: code={resultCode} (0x{(int)resultCode:X8})'";

        TraceInfo("InfoFromTask: LastStartTime={0}, LastFinishTime={1}, IsLastRunSuccessful = {2}{3}", lastStartTime, lastFinishTime, isLastRunSuccessful, errorStr);
        var info = CreateUpdateFinishStatistics(lastStartTime, lastFinishTime, isLastRunSuccessful, resultCode);
        return info;
    }

    /// <summary>
    /// Reads the statistics of ProfileName.Updater, not this instance's _profileName. Times that
    /// fail IsValidTime become DateTime.MinValue, and success means an error code of Ok or
    /// sS_Exists.
    /// </summary>
    private UpdateFinishStatistics? GetLastUpdateInfoFromStatistics()
    {
        var info = TaskManager.GetTaskInfo<Profile>(ProfileName.Updater);
        var statistics = (TaskStatistics)info.statistics!;
        if (statistics is null)
            return null;
        var lastStartTime = DateTimeConverter.DateTimeFrom(statistics.StartTime);
        var lastFinishTime = DateTimeConverter.DateTimeFrom(statistics.FinishTime);
        var lastError = (PragueErrorCode)statistics.LastError;

        TraceInfo("InfoFromStatistics: TaskStatistics: StartTime = {0} (utc), FinishTime = {1} (utc), LastError = {2} (0x{3:X8})", lastStartTime, lastFinishTime, lastError, (int)lastError);

        var correctedlastStartTime = DateTimeConverter.IsValidTime(statistics.StartTime) ? lastStartTime.ToLocalTimeSafe(true) : DateTime.MinValue;
        var correctedlastFinishTime = DateTimeConverter.IsValidTime(statistics.FinishTime) ? lastFinishTime.ToLocalTimeSafe(true) : DateTime.MinValue;
        var isLastRunSuccessful = lastError is PragueErrorCode.Ok or PragueErrorCode.sS_Exists;

        TraceInfo("InfoFromStatistics: LastStartTime = {0}, LastFinishTime = {1}, IsLastRunSuccessful = {2}, LastError = {3} (0x{4:X8})", correctedlastStartTime, correctedlastFinishTime, isLastRunSuccessful, lastError, (int)lastError);
        return CreateUpdateFinishStatistics(correctedlastStartTime, correctedlastFinishTime, isLastRunSuccessful, pragueErrorCode: lastError);
    }

    /// <summary>
    /// MSP install events arrive off the UI thread. The handler marks MSP as finished on the UI
    /// thread, stops the timer and refreshes, which removes the 95 percent cap. The MSP result code
    /// is only logged.
    /// </summary>
    private void OnMspInstallFinished(int mspResultCode)
    {
        TraceInfo($"MSP install finished: {mspResultCode}");
        Executers.InUiAsync(() =>
        {
            _mspFinished = true;
            DisableProgressTimer();
            OnStatisticsChanged();
            OnTaskStateChanged();
        });
    }

    /// <summary>
    /// Start and finish times that fail IsValid, such as the DateTime.MinValue placeholders above,
    /// become null in the result.
    /// </summary>
    private static UpdateFinishStatistics CreateUpdateFinishStatistics(DateTime lastStartTime, DateTime lastFinishTime, bool isLastRunSuccessful, ResultCode? resultCode = null,
        PragueErrorCode? pragueErrorCode = null)
    {
        DateTime? nullValidLastStartTime = lastStartTime.IsValid() ? lastStartTime : null;
        DateTime? nullValidlastFinishTime = lastFinishTime.IsValid() ? lastFinishTime : null;
        return new UpdateFinishStatistics(nullValidLastStartTime, nullValidlastFinishTime, isLastRunSuccessful, resultCode, pragueErrorCode);
    }
}
