/*
 * Mirrors one LiveScanTask's state and statistics as bindable view-model data, and exposes
 * commands to start, stop, pause and resume it. The constructor builds the commands and a 250 ms
 * pending-start timer, then assigns ScanTask, whose setter runs InitScanTaskData. Statistics
 * events are handled by UpdateData, which refreshes counters, errors and threat status and resets
 * the command guards. Profile state changes are passed to InUiAsync, which drops some transitional
 * states, runs MajorUpdateData for non-transient ones, calls the subclass hooks and raises
 * TaskStateChanged. ShallowDump and Diff write before/after snapshots of the task to the trace log
 * when debug tracing is on.
 */
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Scan.ViewModel.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.UI.Services.Scan;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Enums;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Scan;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Input;
using ThreatStatus = NorveVia.Platform.UI.Scan.ViewModel.ThreatStatus;

namespace NorveVia.Platform.UI.Scan.ViewModel
{
    public abstract partial class ScanTaskViewModel : BaseViewModel
    {
        /// <summary>
        /// ActionWithGuard sets each of these flags when its command first runs. Later runs of that
        /// command do nothing until ResetGuards clears the flags, which happens in the constructor
        /// and in every UpdateData that finds a task.
        /// </summary>
        bool _multipleStopGuard;
        bool _multiplePauseGuard;
        bool _multipleResumeGuard;
        bool _isLastTaskFailed;
        /// <summary>
        /// Set when Stopping follows Paused and cleared when Stopped arrives. In this class it is
        /// read only to clear it.
        /// </summary>
        bool _isStoppingOnStartInitiated;
        LiveScanTask _scanTask;
        SystemError _lastError;
        /// <summary>
        /// Starts as the Empty instance, not null, so readers have a value before any task data
        /// arrives.
        /// </summary>
        IScanObjectsInfo _scanObjectsInfo = ScanObjectsInfo.Empty;
        /// <summary>
        /// StartNewScan starts this timer, and MajorUpdateData stops it. If no non-transient state
        /// change arrives within 250 ms, OnPendingStartTimer sets IsStartPending to true.
        /// </summary>
        readonly ITimer _pendingStartTimer;
        readonly RelayCommand _startTask;
        readonly ObservableCommand _stopTask;
        readonly ObservableCommand _resumeTask;
        readonly ObservableCommand _pauseTask;

        /// <summary>
        /// Initialised with an empty delegate, so it can be raised without a null check.
        /// </summary>
        public event EventHandler TaskStateChanged = delegate { };

        public virtual ICommand AddToScan { get; } = null;
        public GenericCounter<double> CompletionPercent { get; private set; } = GenericCounter<double>.Empty;
        public CurrentScanObject CurrentScanObject { get; private set; } = CurrentScanObject.Empty;
        public TimeLeft TimeLeft { get; private set; } = TimeLeft.Empty;
        public DigitCounter ScannedObjectCount { get; private set; } = DigitCounter.Empty;
        public DigitCounter ThreatCount { get; private set; } = DigitCounter.Empty;
        public DigitCounter DisinfectedCount { get; private set; } = DigitCounter.Empty;
        public DigitCounter QuarantinedCount { get; private set; } = DigitCounter.Empty;
        public DigitCounter DeletedCount { get; private set; } = DigitCounter.Empty;
        /// <summary>
        /// Unlike the other counters, this setter is public. CleanupData resets it and UpdateData
        /// refreshes it like the rest.
        /// </summary>
        public DigitCounter ThreatManagedCount { get; set; } = DigitCounter.Empty;
        public DigitCounter NotProcessedThreatCount { get; private set; } = DigitCounter.Empty;
        /// <summary>
        /// DurationTime and GetScanTaskReportPeriod read this value. CleanupData stops its timer
        /// before replacing it.
        /// </summary>
        public DateTimeAutoCounter LastStopDateTime { get; private set; } = DateTimeAutoCounter.Empty;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="ScanTaskViewModel"/>.
        /// </summary>
        /// <param name="scanTask">Сканирующий таск.</param>
        /// <param name="viewNavigator"></param>
        /// <exception cref="System.ArgumentNullException">Аргумент <paramref name="scanTask"/> был <see langword="null"/>.</exception>
        /// <exception cref="System.ArgumentNullException">Аргумент <paramref name="viewNavigator"/> был <see langword="null"/>.</exception>
        protected ScanTaskViewModel([NotNull] LiveScanTask scanTask, [NotNull] IViewNavigator viewNavigator) : base("Scan")
        {
            // Checked before ScanTaskType is read from the argument, so a null task fails here and
            // not with a null dereference.
            Guard.ArgumentIsNotNull(scanTask);
            ViewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);

            ScanTaskType = scanTask.ScanTaskType;

            // GetScanTaskReportPeriod is inside the lambda, so the period is worked out each time
            // the command runs, not when it is built.
            ShowScanResults = new DelegateCommand(() => viewNavigator.ShowTaskReports(
                EventsPaneType.Threats, GetScanTaskReportPeriod(), EmptyPurchaseScenario.Instance));
            ShowQuarantine = new DelegateCommand(() => viewNavigator.ShowQuarantinePanel(EmptyPurchaseScenario.Instance));
            ShowProblemList = new DelegateCommand(() => viewNavigator.ShowProblemList());

            // Start goes through the virtual CanStartScan, so subclasses can change its predicate.
            // Stop, pause and resume use the null-conditional ScanTask, so running them after the
            // task has been cleared does nothing, but it still sets their guard.
            _startTask = new RelayCommand(StartNewScan, CanStartScan);
            _stopTask = new ObservableCommand(() => ActionWithGuard(ref _multipleStopGuard, () => ScanTask?.Stop()), () => CanStop);
            _pauseTask = new ObservableCommand(() => ActionWithGuard(ref _multiplePauseGuard, () => ScanTask?.Pause()), () => CanPause);
            _resumeTask = new ObservableCommand(() => ActionWithGuard(ref _multipleResumeGuard, Resume), () => CanResume);
            // Both the callback and the 250 ms interval are fixed here. The timer is only started
            // by StartNewScan.
            _pendingStartTimer = TimerFactory.CreateOnUi(OnPendingStartTimer, TimeSpan.FromMilliseconds(250));

            // Leaves all three guarded commands able to run their action once.
            ResetGuards();

            TaskName = scanTask.Name;
            ProfileName = scanTask.ProfileName;

            // Assigned last, through the property setter, so the commands and timer already exist
            // when InitScanTaskData runs for the task.
            ScanTask = scanTask;

            TraceInfo("ctor.");
        }

        // ReSharper disable once UnusedMember.Global
        public ProfileState State => ScanTask?.ProfileState ?? ProfileState.Nonexistent;
        public ScanTaskType ScanTaskType { get; }
        public string TaskName { get; protected set; }
        public ProfileName ProfileName { get; private set; }

        public ICommand ShowQuarantine { get; }
        public ICommand ShowScanResults { get; }
        public ICommand ShowProblemList { get; }

        public ICommand StartTask => _startTask;
        public ICommand StopTask => _stopTask;
        public ICommand PauseTask => _pauseTask;
        public ICommand ResumeTask => _resumeTask;

        /// <summary>
        /// With no task, Start reports it can run, while stop, pause and resume report they cannot.
        /// Running StartNewScan without a task is still rejected by its Guard.
        /// </summary>
        public virtual bool CanStart => ScanTask?.CanStart ?? true;
        public virtual bool CanStop => ScanTask?.CanStop ?? false;
        public virtual bool CanPause => ScanTask?.CanPause ?? false;
        public virtual bool CanResume => ScanTask?.CanResume ?? false;

        /// <summary>
        /// Start also stays visible for a Queued profile that the task says can be started.
        /// </summary>
        public virtual bool IsStartVisible => CanStart || (ScanTask?.CanProfileBeStarted == true && State == ProfileState.Queued);
        public bool IsProgressVisible => State is ProfileState.Running or ProfileState.Analyzing
            or ProfileState.Stopping or ProfileState.Pausing or ProfileState.Queued;
        /// <summary>
        /// The &amp;&amp; binds tighter than ||. Stop therefore stays visible while Stopping, and
        /// during Pausing or ResumePending only when the profile can be paused.
        /// </summary>
        public bool IsStopVisible => CanStop || State == ProfileState.Stopping
                                                   || ScanTask?.CanProfileBePaused == true && State == ProfileState.Pausing
                                                   || ScanTask?.CanProfileBePaused == true && State == ProfileState.ResumePending;
        /// <summary>
        /// Pause stays visible while Pausing, and during Stopping when the profile can be stopped.
        /// </summary>
        public bool IsPauseVisible => CanPause || State == ProfileState.Pausing
                                                  || ScanTask?.CanProfileBeStopped == true && State == ProfileState.Stopping;
        public virtual bool IsAddToScanVisible => false;
        public bool IsResumeVisible => CanResume || State == ProfileState.ResumePending;
        public bool IsPausedDueToOptimization => ScanTask?.IsPausedDueToOptimization == true;

        /// <summary>
        /// Only Running and Analyzing count as running, so Paused, Queued, Stopping and the other
        /// states all report idle.
        /// </summary>
        public bool IsIdle => !IsRunning;
        public bool IsStopped => State == ProfileState.Stopped;
        public bool IsRunning => State is ProfileState.Running or ProfileState.Analyzing;
        public bool IsPaused => State == ProfileState.Paused;
        public bool IsRunningOrPaused => State is ProfileState.Paused or ProfileState.Running or ProfileState.Analyzing
            or ProfileState.Pausing or ProfileState.ResumePending or ProfileState.Stopping;
        public bool IsNotStarted => State is ProfileState.Failed or ProfileState.Created or ProfileState.Stopped
            or ProfileState.Completed or ProfileState.Queued or ProfileState.Nonexistent;
        public bool IsCompleted => State == ProfileState.Completed;
        public bool IsFailed => State == ProfileState.Failed;
        public bool IsFinished => State is ProfileState.Stopped or ProfileState.Completed or ProfileState.Failed;
        /// <summary>
        /// `!= false` makes this true when there is no task, because null is not false.
        /// </summary>
        public bool IsNeverRun => ScanTask?.IsNeverRun != false;
        public bool IsStartPending { get; private set; }

        public DateTime StartDateTime => ScanTask?.StartDateTime ?? DateTime.MinValue;
        public uint SessionId => ScanTask?.SessionId ?? 0;
        [Obsolete("Use SessionId instead")]
        public uint TaskId => SessionId;
        /// <summary>
        /// With no task, StartDateTime is DateTime.MinValue, so the result is the whole span from
        /// MinValue to the stop time.
        /// </summary>
        public TimeSpan DurationTime => LastStopDateTime.Value - StartDateTime;
        public bool IsTaskFinished => IsCompleted || IsStopped;
        public bool HasStatistics => IsRunning || IsCompleted || IsStopped;
        public bool HasStatisticsAndStopDateValid => HasStatistics && ScanTask?.HasLastStopDateTime == true;
        public ThreatStatus ThreatStatus { get; private set; }

        public IScanObjectsInfo ScanObjectsInfo
        {
            get => _scanObjectsInfo;
            protected set
            {
                _scanObjectsInfo = value;
                RaisePropertyChanged(nameof(ScanObjectsInfo));
            }
        }

        public SystemError LastError
        {
            get => _lastError;
            protected set
            {
                _lastError = value;
                RaisePropertyChanged(nameof(LastError));
            }
        }

        public bool IsLastTaskFailed
        {
            get => _isLastTaskFailed;
            set
            {
                _isLastTaskFailed = value;
                RaisePropertyChanged(nameof(IsLastTaskFailed));
            }
        }

        /// <summary>
        /// A non-null value replaces the task and copies its names. Null clears the displayed data
        /// and then drops the reference.
        /// </summary>
        public LiveScanTask ScanTask
        {
            get => _scanTask;
            protected set
            {
                if (value != null)
                {
                    _scanTask = value;

                    TaskName = value.Name;
                    ProfileName = value.ProfileName;

                    InitScanTaskData(value);
                }
                else
                {
                    // CleanupData runs before the field is cleared. Its OnTaskStateChanged and
                    // property notifications are therefore evaluated while ScanTask still returns
                    // the old task.
                    CleanupData();

                    _scanTask = null;
                }
            }
        }

        public override string ToString() => $"{GetType().Name} {{ ScanTask={ScanTask?.ToString() ?? "<null>"} }}";

        protected IViewNavigator ViewNavigator { get; }

        /// <summary>
        /// Стартовать новое сканирование. Этот метод должен быть перегружен
        /// и выполнен его первым оператором.
        /// 
        /// В случае если сканирование не может быть запущено, этот метод бросает исключение.
        /// </summary>
        protected virtual void StartNewScan()
        {
            Tracer.TraceMethodCall();

            var scanTask = ScanTask;
            Guard.IsNotNull(scanTask, "StartNewScan: ScanTask must be not null.");

            // The timer starts before Start is called, so a start that reaches no non-transient
            // state within 250 ms is shown as pending.
            _pendingStartTimer.Start(true);
            // The converted result of Start becomes LastError. The PostStartTaskCommand hook runs
            // after that, and IsLastTaskFailed is read from the task only once Start has returned.
            LastError = scanTask.Start().Convert();
            PostStartTaskCommand();

            IsLastTaskFailed = scanTask.IsLastTaskFailed;
        }

        protected virtual bool CanStartScan()
        {
            return CanStart;
        }

        protected virtual bool HasStatisticsValue(double v)
        {
            // True only for full, critical-area and idle scans, and only when v*100 truncates to a
            // non-zero int. For example, v=0.5 gives 50, which is true, while v=0.004 gives 0.4,
            // which truncates to 0 and is false.
            return ScanTaskType.In(ScanTaskType.FullScan, ScanTaskType.CriticalAreaScan, ScanTaskType.IdleScan) && (int)(v * 100) != 0;
        }

        /// <summary>
        /// Обновляет данные, которые хранятся в наследуемом классе. Вызывается при обновлении ScanTask.
        /// Используйте <see cref="PostUpdateData"/> чтобы добавить собственную реализацию метода.
        /// Данный метод не должен использоваться в коде.
        /// </summary>
        protected virtual void PostUpdateData() { }

        /// <summary>
        /// Вызывается после того, как _startTask.Command был выполнен.
        /// </summary>
        protected virtual void PostStartTaskCommand() { }

        /// <summary>
        /// Вызывается после заполнения данных и изменения состояния задачи.
        /// Используйте <see cref="PostUpdateData"/> для обновления других данных.
        /// </summary>
        protected virtual void OnTaskStateChanged()
        {
            // The base only re-evaluates the four commands. UpdateData, CleanupData and
            // OnProfileStateChanged all call it, so an override that skips the base leaves the
            // commands' enabled state stale.
            TraceInfo("OnTaskStateChanged");
            RaiseCommandsCanExecuteChanged();
        }

        private void SubscribeToScanTaskChange(LiveScanTask scanTask)
        {
            // We use weak references to save memory.
            scanTask.StatisticsChanged += WeakEventHandler.Wrap(OnScanTaskStatisticsChanged,
                eh => scanTask.StatisticsChanged -= eh);
            scanTask.ProfileStateChanged += WeakEventHandler.Wrap<Action<ProfileStatusChanges>>(OnProfileStateChanged,
                eh => scanTask.ProfileStateChanged -= eh);
        }

        /// <summary>
        /// Called only for non-transient states, after MajorUpdateData and OnTaskStateChanged and
        /// before TaskStateChanged is raised.
        /// </summary>
        protected virtual void HandleProfileState(ProfileStatusChanges changes)
        {
        }

        private void OnProfileStateChanged(ProfileStatusChanges changes)
        {
            // The whole handling is passed to InUiAsync as one lambda. The old and new states are
            // read from the changes argument inside it.
            InUiAsync(() =>
            {
                var oldState = changes.OldState;
                var newState = changes.NewState;

                TraceInfo($"OnProfileStateChanged before (oldState={oldState}; newState={newState})");

                // Stopping is processed only when it comes from Paused; any other Stopping, as
                // well as Queued, Pausing and ResumePending, returns with no refresh and no
                // notifications. States this switch does not list throw UnexpectedValueException.
                // For example, Running to Stopping is ignored, while Paused to Stopping sets the
                // flag and continues.
                switch (newState)
                {
                    case ProfileState.Stopping:
                        if (oldState == ProfileState.Paused)
                        {
                            _isStoppingOnStartInitiated = true;
                            break;
                        }

                        TraceInfo($"OnProfileStateChanged after (skip transition state {newState})");
                        return;

                    case ProfileState.Stopped:
                        // Whether or not the flag was set, Stopped continues to the same
                        // processing below.
                        if (_isStoppingOnStartInitiated)
                        {
                            _isStoppingOnStartInitiated = false;
                        }
                        
                        break;
                        
                    case ProfileState.Nonexistent:
                    case ProfileState.Nonenabled:
                    case ProfileState.Completed:
                    case ProfileState.Created:
                    case ProfileState.Paused:
                    case ProfileState.Analyzing:
                    case ProfileState.Failed:
                    case ProfileState.Running:
                        break;

                    case ProfileState.Queued:
                    case ProfileState.Pausing:
                    case ProfileState.ResumePending:
                        TraceInfo($"OnProfileStateChanged after (skip transition state {newState})");
                        return;
                        
                    default:
                        throw new UnexpectedValueException(newState);
                }

                // For non-transient states the order matters: data is refreshed first, then the
                // virtual hooks run, then TaskStateChanged is raised, so subscribers see updated
                // values.
                var isTransientState = newState.IsTransient();
                if (!isTransientState)
                {
                    MajorUpdateData();

                    OnTaskStateChanged();
                    HandleProfileState(changes);

                    TaskStateChanged(this, EventArgs.Empty);
                }

                // Raised for every state that reaches this point, transient or not, so bindings
                // and commands are re-read even when MajorUpdateData was skipped.
                RaiseAllPropertiesChanged();
                RaiseCommandsCanExecuteChanged();

                TraceInfo($"OnProfileStateChanged after");
            });
        }

        private void Resume()
        {
            Tracer.TraceMethodCall();

            var scanTask = ScanTask;
            Guard.IsNotNull(scanTask, "Resume: ScanTask must be not null.");

            // Same pattern as StartNewScan, but without the pending-start timer and without
            // refreshing IsLastTaskFailed.
            var errorCode = scanTask.Resume();
            LastError = errorCode.Convert();
            PostStartTaskCommand();
        }

        private void CleanupData()
        {
            TraceInfo("CleanupData: IsRunning = false");

            // Every counter is replaced by its Empty instance, not updated, so no old task data
            // stays visible.
            CurrentScanObject = CurrentScanObject.Empty;
            TimeLeft = TimeLeft.Empty;
            ThreatCount = DigitCounter.Empty;
            ScannedObjectCount = DigitCounter.Empty;
            DisinfectedCount = DigitCounter.Empty;
            QuarantinedCount = DigitCounter.Empty;
            DeletedCount = DigitCounter.Empty;
            ThreatManagedCount = DigitCounter.Empty;
            NotProcessedThreatCount = DigitCounter.Empty;

            // The old counter's timer is stopped before the counter is replaced.
            LastStopDateTime.StopTimer();
            LastStopDateTime = DateTimeAutoCounter.Empty;

            ScanObjectsInfo = ScanObjectsInfo.Empty;
            ThreatStatus = ThreatStatus.Unknown;
            CompletionPercent = GenericCounter<double>.Empty;

            RaiseAllPropertiesChanged();
            OnTaskStateChanged();
        }

        private void UpdateData()
        {
            var scanTask = ScanTask;

            // With no task, UpdateData clears the data just as setting ScanTask to null does.
            if (scanTask == null)
            {
                TraceWarning("Scan task viewmodel: no scan task");

                CleanupData();
                return;
            }

            // The reflection snapshot is taken only when debug tracing is on. The before snapshot
            // is read before any refresh, so the trace shows exactly what changed in the task's
            // value properties.
            var isTracingDebug = ComponentTracer.CanTraceDebug;
            var before = isTracingDebug ? ShallowDump(scanTask, TypeKind.ValueTypes|TypeKind.Enums|TypeKind.Bools) : null;

            // Every refresh lets Stop, Pause and Resume run their action again.
            ResetGuards();

            LastError = scanTask.LastError;
            IsLastTaskFailed = scanTask.IsLastTaskFailed;
            
            // Counters are updated in place on their current instances, not replaced.
            CurrentScanObject.Update();
            TimeLeft.Update();
            CompletionPercent.Update();

            ThreatCount.Update();
            ScannedObjectCount.Update();
            DisinfectedCount.Update();
            QuarantinedCount.Update();
            DeletedCount.Update();
            ThreatManagedCount.Update();
            NotProcessedThreatCount.Update();

            LastStopDateTime.Update();

            ScanObjectsInfo = scanTask.ScanObjectsInfo;
            // Runs after the counters are updated, because CalculateThreatStatus reads ThreatCount
            // and NotProcessedThreatCount.
            ThreatStatus = CalculateThreatStatus();
            // The subclass hook runs after all base data is current and before the notifications
            // below.
            PostUpdateData();

            if (isTracingDebug)
            {
                var after = ShallowDump(scanTask, TypeKind.ValueTypes|TypeKind.Enums|TypeKind.Bools);
                // Plain string comparison. The Diff is written only when at least one dumped line
                // differs.
                if (after != before)
                {
                    Tracer.TraceMethodDebug($"before: {before}\r\nafter (changes):\r\n{Diff(before, after)}");
                }
            }

            RaiseAllPropertiesChanged();
            OnTaskStateChanged();
        }

        private ThreatStatus CalculateThreatStatus()
        {
            // A ThreatCount that has a value of 0 still passes this check. For example,
            // ThreatCount 5 with NotProcessedThreatCount 3 gives ThreatsNotManaged, with 0 gives
            // ThreatsManaged, and with no value gives ThreatsManaged.
            if (false == ThreatCount.HasValue)
                return ThreatStatus.NoTreates;

            if (false == NotProcessedThreatCount.HasValue || NotProcessedThreatCount.Value == 0)
                return ThreatStatus.ThreatsManaged;

            return ThreatStatus.ThreatsNotManaged;
        }

        private void MajorUpdateData()
        {
            // Stopping the timer here means a real state change within 250 ms of a start never
            // shows the pending indication.
            _pendingStartTimer.Stop();

            IsStartPending = false;
            TraceInfo($"MajorUpdateData: IsStartPending = false, IsCompleted = {IsCompleted}");

            RaisePropertyChanged(nameof(IsStartPending));
            RaisePropertyChanged(nameof(IsCompleted));

            UpdateData();

            // Asks WPF's CommandManager to re-query CanExecute for all commands, in addition to
            // the explicit RaiseCanExecuteChanged calls.
            CommandManager.InvalidateRequerySuggested();
        }

        private void RaiseCommandsCanExecuteChanged()
        {
            _startTask.RaiseCanExecuteChanged();
            _stopTask.RaiseCanExecuteChanged();
            _pauseTask.RaiseCanExecuteChanged();
            _resumeTask.RaiseCanExecuteChanged();
            _stopTask.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Обработчик событий сканирования.
        /// </summary>
        /// <param name="sender">объект-отправитель события.</param>
        /// <param name="e">Данные события.</param>
        private void OnScanTaskStatisticsChanged(object sender, EventArgs e)
        {
            // Events from a task that is no longer ScanTask are ignored. Unlike profile state
            // changes, UpdateData runs directly in this handler and is not passed to InUiAsync.
            if (ReferenceEquals(sender, ScanTask))
            {
                UpdateData();
            }
        }

        private void OnPendingStartTimer()
        {
            // The timer stops itself on its first tick, so it acts as a one-shot.
            _pendingStartTimer.Stop();

            IsStartPending = true;

            TraceInfo("OnPendingStartTimer: IsStartPending = true");
            RaisePropertyChanged(nameof(IsStartPending));
        }

        /// <summary>
        /// The flag is passed by ref so the caller's field itself is set. It is set before the
        /// action runs, so it stays set even if the action throws, until ResetGuards clears it.
        /// </summary>
        private static void ActionWithGuard(ref bool guard, Action action)
        {
            if (guard)
            {
                return;
            }

            guard = true;

            action();
        }

        private void ResetGuards()
        {
            _multipleStopGuard = false;
            _multiplePauseGuard = false;
            _multipleResumeGuard = false;
        }

        private int UintToIntSafe(uint value)
        {
            // Values of int.MaxValue and above map to 0 with a warning. For example, 0xFFFFFFFF
            // gives 0, and so does 2147483647 itself, because the check is >=.
            if (value >= int.MaxValue)
            {
                TraceWarning($"Task {TaskName} {SessionId} has incorrect counter {value:X}. User see Zero");
                return 0;
            }
                
            return (int)value;
        }

        /// <summary>
        /// The hash code is appended so that traces from separate instances can be told apart.
        /// </summary>
        private void TraceInfo(string msg, [CallerMemberName] string methodName = null)
            => Tracer.TraceMethodInfo($"{msg} hc={GetHashCode()}", methodName);

        private void TraceWarning(string msg, [CallerMemberName] string methodName = null)
            => Tracer.TraceMethodWarning($"{msg} hr={GetHashCode()}", methodName);

        private ReportPeriod GetScanTaskReportPeriod()
        {
            // With no stop time, the period falls back to Today.
            if (!LastStopDateTime.HasValue)
                return ReportPeriod.Today;

            var now = DateTime.Now;
            var dif = now - LastStopDateTime.Value;

            // Measured from the local DateTime.Now. For example, a stop 3 days ago gives Week, 10
            // days gives Month, and 45 days gives ThreeMonths.
            if (dif < TimeSpan.FromHours(24))
                return ReportPeriod.Today;
            
            if (dif < TimeSpan.FromDays(7))
                return ReportPeriod.Week;

            if (dif < TimeSpan.FromDays(30))
                return ReportPeriod.Month;

            return ReportPeriod.ThreeMonths;
        }

        #region ShallowDump

        /// <summary>
        /// Lists the public readable, non-indexed, non-special-name properties, sorted by name,
        /// filtered by the TypeKind flags. DigitCounter is matched by type name under ValueTypes,
        /// and bool is kept out of ValueTypes so only the Bools flag controls it. objExpression is
        /// filled from the caller's argument text, such as "scanTask".
        /// </summary>
        static string ShallowDump(object obj, TypeKind whatToDump = TypeKind.Strings | TypeKind.ValueTypes | TypeKind.Enums | TypeKind.Bools, [CallerArgumentExpression(nameof(obj))] string objExpression = null)
        {
            var builder = new StringBuilder();

            var objType = obj.GetType();
            var indentString = new string(' ', 2 * 2);

            builder.AppendLine($"Property of {objExpression}:");

            foreach (var propInfo in objType
                .GetProperties().OrderBy(x => x.Name))
            {
                if (propInfo.GetIndexParameters().Length != 0 || propInfo.IsSpecialName || false == propInfo.CanRead)
                    continue;

                var type = propInfo.PropertyType;
                var typeCode = Type.GetTypeCode(type);

                var mayDump = (whatToDump.HasFlags(TypeKind.Bools) && typeCode == TypeCode.Boolean)
                    || (whatToDump.HasFlags(TypeKind.Enums) && type.IsEnum)
                    || (whatToDump.HasFlags(TypeKind.Strings) && typeCode == TypeCode.String)
                    || (whatToDump.HasFlags(TypeKind.ValueTypes) && (type.IsPrimitive && typeCode != TypeCode.Boolean || type.Name == nameof(DigitCounter)));

                if (!mayDump)
                    continue;

                try
                {
                    var val = propInfo.GetValue(obj, null);
                    // Type.GetTypeCode returns an enum's underlying type code, so the IsEnum arm
                    // must come before the integer arm, or enums would print as numbers. Integers
                    // print as decimal plus hex, for example 255 gives "255 0xFF". Byte and other
                    // types, including DigitCounter, fall to the default arm.
                    var valStr = typeCode switch
                    {
                        TypeCode.DBNull => "<<null>>",
                        TypeCode.Boolean => ((bool)val ? "true" : "false"),
                        TypeCode.String => $"[{val}]",
                        _ when type.IsEnum => $"{type.Name}.{val}",

                        TypeCode.Int16 or TypeCode.UInt16
                        or TypeCode.Int32 or TypeCode.UInt32
                        or TypeCode.Int64 or TypeCode.UInt64
                            => Convert.ToString(val, CultureInfo.InvariantCulture) + $" 0x{val:X}",

                        _ => Convert.ToString(val, CultureInfo.InvariantCulture)
                    };
                    builder.AppendLine($"{indentString}{propInfo.Name} = {valStr}");
                }
                catch (Exception ex)
                {
                    // A property getter that throws is recorded as a line in the dump instead of
                    // stopping it.
                    builder.AppendLine($"{indentString}{propInfo.Name} = <<{ex.GetType().Name}: {ex.Message}>>");
                }
            }

            var result = builder.ToString();
            return result;
        }


        /// <summary>
        /// Lines are compared by position only, without alignment. For example, before "a,b" and
        /// after "a,x,b" gives "Changed: x" then "Added: b". Both inputs come from AppendLine, so
        /// the trailing empty element appears in both and does not count as a difference.
        /// </summary>
        internal static string Diff(string str1, string str2)
        {
            var lines1 = str1.Split(Environment.NewLine);
            var lines2 = str2.Split(Environment.NewLine);

            var result = new StringBuilder();

            var commonPartNoReorder = Math.Min(lines1.Length, lines2.Length);

            // changes (& 'reorders')

            for (var i = 0; i < commonPartNoReorder; ++i)
            {
                if (lines1[i] != lines2[i])
                    result.AppendLine($"Changed: {lines2[i]}");
            }

            // lines1 tail

            for (var i = commonPartNoReorder; i < lines1.Length; ++i)
            {
                result.AppendLine($"Removed: {lines1[i]}");
            }

            // lines2 tail

            for (var i = commonPartNoReorder; i < lines2.Length; ++i)
            {
                result.AppendLine($"Added: {lines2[i]}");
            }

            return result.ToString();
        }


        #endregion
    }
}
