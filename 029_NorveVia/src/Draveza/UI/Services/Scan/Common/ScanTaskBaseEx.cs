/*
 * Keeps a UI-side view of one native scan profile. The constructor reads the profile from
 * ProfileStateCache, builds the statistic object and subscribes to the cache's change events,
 * filtered by native name. Each profile update refreshes the state, last error, task id and next
 * run time, and it enables the 350 ms refresh timer only while the task is running. It then
 * re-reads statistics and, on a state change, posts a message to Subscribers and raises events.
 * Start and Stop only send a request to the task manager; the resulting state arrives later
 * through the cache event.
 */
using System;
using System.Diagnostics;
using NorveVia.Kis.UI.Actors;
using NorveVia.Kis.UI.Methods;
using NorveVia.Kis.UI.Services.Scan.Common.Messages;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Platform.Services;
using TaskError = NorveVia.Kis.UI.Common.SystemError;

namespace NorveVia.Kis.UI.Services.Scan.Common;
/// <summary>
/// Базовый класс задания на проверку.
/// </summary>
/// <typeparam name="TStatistics">Класс с информацией о ходе выполнения задания.</typeparam>
public abstract class ScanTaskBaseEx<TStatistics> : IScanTask<TStatistics>, IPublisherScanTask where TStatistics : IProgressStatistic
{
    protected ScanTaskBaseEx(
        ScanTaskType scanTaskType,
        string currentProfileNativeName,
        ITaskManager taskManager,
        ProfileStateCache profileStateCache)
    {
        // The timer is created first because UpdateProfile, called later in the constructor, sets
        // it. While it is set, it polls fresh statistics every 350 ms.
        _statisticsRefreshTimer = TimerFactory.CreateOnUi(OnTimerRefresh, TimeSpan.FromMilliseconds(RequestLiveTaskStatisticIntervalInMilliseconds));

        ScanTaskType = scanTaskType;
        TaskManager = taskManager;
        _profileStateCache = profileStateCache;

        CurrentProfileNativeName = currentProfileNativeName;
        ProfileName = ProfileNameConverter.ParseNativeName(CurrentProfileNativeName);

        Subscribers = new ActorRefs($"Clients of {GetType().Name}");

        Subscribe(_profileStateCache);

        var profile = _profileStateCache.GetProfile(ProfileName, CurrentProfileNativeName);

        TaskId = profile.id;
        IsTemporary = profile.IsTemporary();
        TaskDescription = profile.description;
        // TaskStatistic must exist before UpdateProfile, because UpdateProfile may call
        // SendRefreshStatistic, which updates it.
        TaskStatistic = CreateStatistic();

        UpdateProfile(profile);

        TaskStatistic.UpdateStatistic(profile);

    }
    public ActorRefs Subscribers { get; }
    /// <summary>
    /// Native имя профиля. Вычислять через ProfileNameConverter.
    /// </summary>
    public ProfileName ProfileName { get; }

    public string CurrentProfileNativeName { get; }

    /// <summary>
    /// Set from the profile at construction, then replaced by the profile's id whenever an update
    /// reports Running.
    /// </summary>
    public uint TaskId { get; private set; }

    public ScanTaskType ScanTaskType { get; }
    public bool IsTemporary { get; }

    public string TaskDescription { get; }

    public bool IsRunning => ProfileState.IsRunning();
    public bool IsCompleted => ProfileState == ProfileState.Completed;
    public bool IsStopped => ProfileState == ProfileState.Stopped || ProfileState == ProfileState.ForceStopped;
    public bool IsFailed => ProfileState == ProfileState.Failed;
    public virtual bool CanStop => IsRunning;
    public virtual bool CanStart => !IsRunning;
    public DateTime? NextScanTime { get; private set; }
    public ProfileState ProfileState { get; private set; }
    public TaskError LastError { get; private set; }
    /// <summary>
    /// True when a task that is not running ended with any error other than Success or ErrTaskOld.
    /// Unknown, which comes from an error code that cannot be converted, also counts.
    /// </summary>
    public bool IsLastTaskFailed => !IsRunning && LastError != TaskError.Success && LastError != TaskError.ErrTaskOld;
    public event Action StateChanged;
    /// <summary>
    /// Событие, сообщающее об изменении состояния задачи.
    /// </summary>
    public event Action<ProfileState> ProfileStateChanged;
    /// <summary>
    /// Событие, сообщающее об изменении статистики задачи.
    /// </summary>
    public event Action<IScanTaskStatistic> StatisticChanged;
    public TStatistics TaskStatistic { get; private set; }
    public IScanTaskStatistic Statistic => TaskStatistic;

    /// <summary>
    /// Запускает задачу на проверку.
    /// Возможность её запуска определяется значением свойства <see cref="CanStart"/>.
    /// </summary>
    public virtual PragueErrorCode Start()
    {
        // защита от повторных запусков
        ProfileState = ProfileState.Unknown;
        // ProfileState is now Unknown, so the next profile update counts as a change and triggers
        // a statistics refresh, even if the native state has not changed. The fresh statistic
        // drops the previous run's counters.
        TaskStatistic = CreateStatistic();
        return RequestStateChange(TaskRequestState.Started);
    }

    /// <summary>
    /// Останавливает выполняющуюся задачу на проверку.
    /// Возможность её остановки определяется значением свойства <see cref="CanStop"/>.
    /// </summary>
    public PragueErrorCode Stop()
    {
        // Unlike Start, this keeps the current state and statistic.
        return RequestStateChange(TaskRequestState.Stopped);
    }

    public override string ToString()
    {
        return $"{GetType().Name}: {ProfileName}";
    }

    /// <summary>
    /// Методы для тестирования - Заново создать TaskStatistic.
    /// </summary>
    public void ResetStatistic()
    {
        TaskStatistic = CreateStatistic();
    }

    protected abstract TStatistics CreateStatistic();

    private void UpdateProfile(ProfileBase profileBase)
    {
        var oldState = ProfileState;
        // The native state code is cast directly to ProfileState.
        ProfileState = (ProfileState)profileBase.state;
        if (ProfileState == ProfileState.Running)
        {
            TaskId = profileBase.id;
        }

        bool wasRunning = oldState.IsRunning();
        bool isRunning = ProfileState.IsRunning();
        _statisticsRefreshTimer.Set(isRunning);
        // An error code that SystemErrorConverter cannot map becomes TaskError.Unknown.
        // Non-Success codes are logged in hex.
        if (SystemErrorConverter.TryConvert(profileBase.lastErr, out var error))
        {
            LastError = error;
            if (LastError != TaskError.Success)
            {
                Trace.TraceWarning($"Task {CurrentProfileNativeName} last error: 0x{profileBase.lastErr:X}");
            }
        }
        else
        {
            LastError = TaskError.Unknown;
        }

        bool firstTimeReportOnCompletion = wasRunning && !isRunning;
        // Statistics are re-read when leaving a running state, and also whenever the previous
        // state was Running, Paused or Unknown. For example, a Running to Running update refreshes
        // too.
        if (firstTimeReportOnCompletion || oldState == ProfileState.Running || oldState == ProfileState.Paused || oldState == ProfileState.Unknown)
        {
            // последний раз вычитываем статистику
            SendRefreshStatistic();
        }

        // If the schedule settings cannot be read, NextScanTime keeps its previous value.
        if (TaskManager.TryGetProfileInfo(ProfileName, CurrentProfileNativeName, out ScheduleSettings settings, out ProfileErrorResult result))
        {
            var nextRun = settings.NextRun;
            Trace.TraceDebug($"Raw NextRun: {nextRun}");
            NextScanTime = nextRun;
        }
        else
        {
            Trace.TraceDebug($"Failed to get {nameof(ScheduleSettings)} for {ProfileName}: {result}");
        }

        // Notifications go out in a fixed order: the actor message to Subscribers, then
        // StateChanged, then ProfileStateChanged with the new state.
        if (oldState != ProfileState)
        {
            Subscribers.Post(new TaskProfileStateChanged(this, oldState, ProfileState));
            TraceInfo($"Task {CurrentProfileNativeName} id {TaskId} state changed from {oldState} to {ProfileState}");
            OnStateChanged();
            ProfileStateChanged?.Invoke(ProfileState);
        }
    }

    protected void OnStateChanged()
    {
        StateChanged?.Invoke();
    }

    private void Subscribe(ProfileStateCache profileStateCache)
    {
        // The handler is wrapped by WeakEventHandler.Wrap, which receives the delegate that
        // removes it. Only events whose profile name equals CurrentProfileNativeName reach
        // UpdateProfile.
        profileStateCache.ProfileStateChanged += WeakEventHandler.Wrap<ProfileBase>(OnProfileStateChanged,
            eh => profileStateCache.ProfileStateChanged -= eh);
    }

    private void OnProfileStateChanged(object sender, DataEventArgs<ProfileBase> args)
    {
        if (args.Value.name == CurrentProfileNativeName)
        {
            UpdateProfile(args.Value);
        }
    }

    /// <summary>
    /// The outcome is taken from result alone. It is returned unchanged and also stored in
    /// LastError, converted to TaskError.Unknown when it cannot be mapped.
    /// </summary>
    private PragueErrorCode RequestStateChange(TaskRequestState state, DelayFlags flags = DelayFlags.Enable)
    {
        TaskManager.TrySetProfileState(CurrentProfileNativeName, state, flags, out var result);
        TraceInfo($"Request task {CurrentProfileNativeName} id {TaskId} ask state change to {state}: {result} (0x{(uint)result:x8})");
        LastError = SystemErrorConverter.TryConvert((uint)result, out var error) ? error : TaskError.Unknown;
        return result;
    }

    protected readonly ITaskManager TaskManager;
    protected static readonly ComponentTracer Trace = ComponentTracer.Get("Scan");
    private readonly ProfileStateCache _profileStateCache;
    private readonly ITimer _statisticsRefreshTimer;
    private const int RequestLiveTaskStatisticIntervalInMilliseconds = 350;

    private void OnTimerRefresh()
    {
        SendRefreshStatistic();
    }

    private void SendRefreshStatistic()
    {
        TraceInfo("SendRefreshStatistic");
        // GetProfileFresh may return null. In that case nothing is updated or published, and only
        // the final trace line runs.
        var profile = _profileStateCache.GetProfileFresh(ProfileName, CurrentProfileNativeName);
        if (profile != null)
        {
            TaskStatistic.UpdateStatistic(profile);
            // Subscribers receive only Total and Current, while StatisticChanged handlers receive
            // the whole statistic object.
            Subscribers.Post(new TaskStatisticMessage(this, TaskStatistic.Total, TaskStatistic.Current));
            StatisticChanged?.Invoke(TaskStatistic);
        }

        TraceInfo($"SendRefreshStatistic finish GetProfileFresh OK={profile != null} name='{profile?.name}'");
    }

    /// <summary>
    /// Calls to TraceInfo are removed unless the TRACE symbol is defined, and then their
    /// interpolated arguments are not evaluated either.
    /// </summary>
    [System.Diagnostics.Conditional("TRACE")]
    private void TraceInfo(string message)
    {
        Trace.TraceInformation($"{GetType().Name}: {message} hc={GetHashCode()}");
    }
}
