/*
 * Exposes one updater task's state, schedule and Run/Stop commands to the UI and keeps them
 * current from the task's events. Activate subscribes to the task and to the KSVLA service, loads
 * the schedule and starts the timer, and Deactivate stops the timer and unsubscribes, so the two
 * calls must be paired. RunUpdate starts the task off the calling thread, and the continuation and
 * each task state event go through RefreshUpdatingState, which derives IsIdle and raises change
 * notifications. The _updateJustStarted flag stays set from the run request until the task leaves
 * the Idle stage or reports an error. Command availability is re-queried whenever idleness,
 * permissions or KSVLA status change.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using JetBrains.Annotations;
using NorveVia.Kes.UI.Reporting;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kes.UI.Updater.Extensions;
using NorveVia.Kes.UI.Updater.Services;
using NorveVia.Kis.UI.Reporting.SecondaryTable;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Additional.Update;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning.Step_1;
using NorveVia.Kis.UI.Updater.Toasts;
using NorveVia.Kis.UI.Updater.View;
using NorveVia.Kis.UI.Updater.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.Ui.ReportingServices.SecondaryTable;
using NorveVia.Platform.UI.Reports;
using NorveVia.Platform.Ui.Services.Scheduler;
using NorveVia.Platform.UI.SharedComponents.SignatureReport;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Navigation;
using NorveVia.UI.Framework.Services.EKA;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Reports.Models;
using NorveVia.UI.Platform.Services.Updater;
using NorveVia.UI.Platform.Toasts;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Schedule;
using NorveVia.UI.Platform.Services.Tasks.Updater;
using NorveVia.UI.Platform.Services.Tasks.Updater.Extensions;

namespace NorveVia.Kes.UI.Updater.ViewModel
{
    /// <summary>
    /// Wraps a single KesUpdaterTask. Most properties read live from the task, so they only reach
    /// bindings when a matching property change is raised.
    /// </summary>
    public class UpdaterTaskViewModel : BaseViewModel, IActivationAware
    {
        private readonly KesUpdaterTask _kesUpdaterTask;
        private readonly ITimer _timer;
        private readonly bool _canUserControlTask;
        private readonly bool _isOnlyManualScheduleAllowed;
        private readonly OptionalService<IKsvlaService> _ksvlaService;
        /// <summary>
        /// Set by RunUpdate. While it is true, an Idle stage does not count as idle unless the task
        /// is in an error state. RefreshUpdatingState clears it once the stage leaves Idle or an
        /// error appears.
        /// </summary>
        private bool _updateJustStarted;
        /// <summary>
        /// Stays null until ReloadScheduleSettings finds a schedule while manual-only scheduling is
        /// off. Until then the schedule properties fall back to Manual and zero values.
        /// </summary>
        private UpdaterTaskSchedule _schedule;
        /// <summary>
        /// Holds the last status pushed by the KSVLA service. CanRunUpdate reads it only when that
        /// service is available.
        /// </summary>
        private KsvlaServicesStatus _ksvlaServicesStatus;

        /// <summary>
        /// Raised only when IsIdle actually changes value, after both commands have been
        /// re-queried.
        /// </summary>
        public event Action IdleChanged;

        /// <summary>
        /// The navigator is not stored. Only the two navigation command lambdas capture it.
        /// </summary>
        public UpdaterTaskViewModel([NotNull] KesUpdaterTask kesUpdaterTask, [NotNull] ITimer timer, bool canUserControlTask, bool isOnlyManualScheduleAllowed, [NotNull] OptionalService<IKsvlaService> ksvlaService, [NotNull] IViewNavigator viewNavigator)
        {
            _kesUpdaterTask = kesUpdaterTask;
            _timer = timer;
            _canUserControlTask = canUserControlTask;
            _isOnlyManualScheduleAllowed = isOnlyManualScheduleAllowed;
            _ksvlaService = ksvlaService;

            ShowUpdaterReportCommand = new DelegateCommand(() =>
            {
                viewNavigator.ShowDetailedReports(EventsPaneType.UpdaterEvents, ReportPeriod.Week);
            });

            UpdaterSettingsAction = new DelegateCommand(() =>
            {
                viewNavigator.ShowSettings(kesUpdaterTask);
            });

            // DelegateCommand re-evaluates these predicates only when RaiseCanExecuteChanged is
            // called. Every state change that affects them must therefore raise it.
            RunUpdateCommand = new DelegateCommand(RunUpdate, CanRunUpdate);
            StopUpdateCommand = new DelegateCommand(StopUpdate, CanStopUpdate);
        }

        public DelegateCommand ShowUpdaterReportCommand { get; }
        
        public DelegateCommand UpdaterSettingsAction { get; }

        public DelegateCommand RunUpdateCommand { get; }

        public DelegateCommand StopUpdateCommand { get; }

        /// <summary>Gets a scheduled run mode.</summary>
        public ScheduleType RunMode => _schedule?.UpdateAggregatedScheduleMode ?? ScheduleType.Manual;

        /// <summary>Gets a set of minutes if the schedule is minutes.</summary>
        /// <returns> A set of minutes or zero for sure if the schedule is minutes. </returns>
        public ushort MinutesCount => _schedule?.MinutesCount ?? 0;

        /// <summary>Gets a set of hours if the schedule is hours.</summary>
        /// <returns> A set of hours or zero for sure if the schedule is hours. </returns>
        public ushort HoursCount => _schedule?.HoursCount ?? 0;

        /// <summary>Gets a set of days if the schedule is every day.</summary>
        /// <returns> A set of days or zero for sure if the schedule is every day. </returns>
        public uint DaysCount => _schedule?.DaysCount ?? 0;

        /// <summary>Gets a time in a day if the schedule is in time.</summary>
        /// <returns> A time or zero for sure if the schedule is minutes, hours or every day. </returns>
        public DateTime InTime => _schedule?.DateTime ?? DateTimeConverter.DateTimeFrom(0u);

        /// <summary>Display name of the task.</summary>
        public string ProfileNativeName => _kesUpdaterTask.ProfileNativeName;

        /// <summary>Gets an updater task description.</summary>
        public string Description => _kesUpdaterTask.Description;

        public bool IsUpdaterTask => _kesUpdaterTask.IsUpdaterTask;

        public bool IsRollbackTask => _kesUpdaterTask.IsRollbackTask;

        public bool IsGroupTask => _kesUpdaterTask.IsGroupTask;

        public bool IsUpdateAllowed => _kesUpdaterTask.IsUpdateAllowed;

        public bool IsKsvlaAvailable => _kesUpdaterTask.IsKsvlaAvailable;

        public UpdatingStage UpdateStatus => _kesUpdaterTask.UpdatingStage;

        /// <summary>Gets a last updating time.</summary>
        public DateTime LastUpdateTime => _kesUpdaterTask.GetLastUpdateTime();

        /// <summary>
        /// No recorded start time gives NotRan. A start time with an unknown outcome counts as
        /// Error. Otherwise the success flag picks Success or Error.
        /// </summary>
        public UpdaterLastRunResult LastRunResult
        {
            get
            {
                if (!_kesUpdaterTask.LastStartTime.HasValue)
                    return UpdaterLastRunResult.NotRan;

                if (!_kesUpdaterTask.IsLastRunSuccessful.HasValue)
                    return UpdaterLastRunResult.Error;

                return _kesUpdaterTask.IsLastRunSuccessful.Value
                    ? UpdaterLastRunResult.Success
                    : UpdaterLastRunResult.Error;
            }
        }

        private bool _isIdle;
        public bool IsIdle
        {
            get
            {
                return _isIdle;
            }
            // The equality check returns early, so a repeated value raises no notifications. On a
            // real change, IsIdle is raised first, then both commands are re-queried, then
            // IdleChanged fires.
            private set
            {
                TraceInfo($"Set IsIdle. Was: {_isIdle}, new value: {value}");
                if (_isIdle == value)
                    return;
                _isIdle = value;
                RaisePropertyChanged(nameof(IsIdle));
                RunUpdateCommand.RaiseCanExecuteChanged();
                StopUpdateCommand.RaiseCanExecuteChanged();
                IdleChanged?.Invoke();
            }
        }

        /// <summary>Gets an updating current source.</summary>
        public string UpdateSource => _kesUpdaterTask.CurrentSource ?? string.Empty;

        /// <summary>
        /// A null, empty or whitespace-only source counts as the default source. UpdateSource shows
        /// null as an empty string.
        /// </summary>
        public bool IsDefaultUpdateSource => string.IsNullOrWhiteSpace(_kesUpdaterTask.CurrentSource);

        /// <summary>Gets a downloaded size in Bytes.</summary>
        /// <returns> A downloaded size in Bytes. </returns>
        public ulong DownloadedSize => _kesUpdaterTask.DownloadedSizeInBytes;

        /// <summary>Gets a downloaded speed in Bytes per second.</summary>
        /// <returns> A downloaded speed in Bytes per second. </returns>
        public uint DownloadedSpeed => _kesUpdaterTask.DownloadSpeedInBytesPerSecond;

        /// <summary>Gets a percent completed of updating.</summary>
        public double PercentCompleted => IsIdle ? 0.0 : _kesUpdaterTask.ProcessPercentCompleted;

        public PragueErrorCode TaskStartErrorCode => _kesUpdaterTask.SetProfileStateErrorCode;

        /// <summary>
        /// Any start error code other than NoError counts as an error state. RefreshUpdatingState
        /// uses this to end the just-started phase.
        /// </summary>
        public bool IsErrorState => TaskStartErrorCode != PragueErrorCode.NoError;

        /// <summary>
        /// Calling Activate twice without Deactivate adds every handler a second time, so each
        /// event would then be handled twice.
        /// </summary>
        public void Activate()
        {
            TraceInfo(nameof(Activate));
            SubscribeToEvents();
            ReloadScheduleSettings();

            _timer.Start();
        }

        /// <summary>
        /// Stops the timer, then detaches every handler that Activate attached.
        /// </summary>
        public void Deactivate()
        {
            TraceInfo(nameof(Deactivate));
            _timer.Stop();
            UnsubscribeFromEvents();
        }

        public override string ToString() => $"{nameof(ProfileNativeName)} = {ProfileNativeName}, {nameof(IsGroupTask)} = {IsGroupTask}, {nameof(IsRollbackTask)} = {IsRollbackTask}, {nameof(Description)} = {Description}";

        /// <summary>Run an updating task.</summary>
        /// <remarks> The updating task is executed "now". </remarks>
        public void RunUpdate()
        {
            TraceInfo(
                $"Starting update. {nameof(IsUpdateAllowed)} = {IsUpdateAllowed}, {nameof(UpdateStatus)} = {UpdateStatus}, {nameof(UpdateSource)} = {UpdateSource}, {nameof(RunMode)} = {RunMode}");
            // The flag must be set before IsIdle is cleared. Otherwise a state event that still
            // reports the Idle stage could switch the view back to idle before the task has
            // started. Clearing IsIdle disables Run at once.
            _updateJustStarted = true;
            IsIdle = false;
            // Start runs on a task-pool thread so the caller is not blocked. Afterwards the view
            // state is refreshed through the UI continuation.
            Task.Factory.StartNew(
                    () =>
                    {
                        _kesUpdaterTask.Start();
                    })
                .ContinueOnUi(
                    () =>
                    {
                        RefreshUpdatingState();
                    });
        }

        /// <summary>
        /// Every condition must hold. A rollback task also needs rollback to be allowed, and a
        /// present KSVLA service needs its SVM to be Online. For example, a rollback task with
        /// rollback disallowed returns false, while a missing KSVLA service skips the SVM check.
        /// </summary>
        public bool CanRunUpdate() =>
            _canUserControlTask && IsUpdateAllowed && IsIdle &&
            (!IsRollbackTask || _kesUpdaterTask.IsRollbackAllowed) &&
            (!_ksvlaService.IsAvailable || _ksvlaServicesStatus.SvmStatus == SvmConnectionStatus.Online);

        private bool CanUserScheduleUpdate() => _kesUpdaterTask.IsUpdaterTask && _canUserControlTask && !IsGroupTask;

        private void StopUpdate()
        {
            TraceInfo("Stopping update...");
            _kesUpdaterTask.Stop();
        }

        /// <summary>
        /// Stop requires user control, a non-idle view, and a stage that reports it can be
        /// canceled.
        /// </summary>
        private bool CanStopUpdate() => _canUserControlTask && !IsIdle && UpdateStatus.CanBeCanceled();

        private void ReloadScheduleSettings()
        {
            // Temporary tasks never load a schedule, so their schedule properties keep their
            // fallback values.
            if (_kesUpdaterTask.IsTemporary)
            {
                TraceInfo("Skip updating schedule for temporary task");
                return;
            }

            _kesUpdaterTask.Schedule
                .Do(
                    schedule =>
                    {
                        // With manual-only scheduling, _schedule is left unset and RunMode keeps
                        // reporting Manual. The run mode is traced either way.
                        if (!_isOnlyManualScheduleAllowed)
                        {
                            _schedule = new UpdaterTaskSchedule(schedule, schedule);

                            RaisePropertyChanged(nameof(RunMode));
                            RaisePropertyChanged(nameof(MinutesCount));
                            RaisePropertyChanged(nameof(HoursCount));
                            RaisePropertyChanged(nameof(DaysCount));
                            RaisePropertyChanged(nameof(InTime));
                        }

                        Tracer.TraceInformation($"Run mode: {RunMode}");
                    })
                .Otherwise(() => TraceInfo($"Skip schedule reload for update task with profile {_kesUpdaterTask.ProfileNativeName} due schedule is not available"));
        }

        private void RefreshUpdatingState()
        {
            // Worked trace: after RunUpdate the flag is true. A first event with stage Idle and no
            // error keeps IsIdle false. A later Downloading stage keeps it false and clears the
            // flag. A final Idle stage then sets it true. If Start fails with an error code while
            // the stage is Idle, IsIdle becomes true at once.
            IsIdle = _kesUpdaterTask.UpdatingStage == UpdatingStage.Idle && (!_updateJustStarted || IsErrorState);

            if (_kesUpdaterTask.UpdatingStage != UpdatingStage.Idle || IsErrorState)
                _updateJustStarted = false;

            // Always raised, because PercentCompleted reads zero whenever the view is idle,
            // whatever the task reports.
            RaisePropertyChanged(nameof(PercentCompleted));

            // When idle, the results of the run are refreshed. While busy, the download size and
            // speed are refreshed instead.
            if (IsIdle)
            {
                RaisePropertyChanged(nameof(LastRunResult));
                RaisePropertyChanged(nameof(LastUpdateTime));
                TraceInfo($"Update state(Idle): {nameof(UpdateStatus)} = {UpdateStatus}, {nameof(LastRunResult)} = {LastRunResult}, {nameof(LastUpdateTime)} = {LastUpdateTime}");
            }
            else
            {
                RaisePropertyChanged(nameof(DownloadedSize));
                RaisePropertyChanged(nameof(DownloadedSpeed));
                TraceInfo($"Update state: {nameof(UpdateStatus)} = {UpdateStatus}, {nameof(PercentCompleted)} = {PercentCompleted}, {nameof(DownloadedSize)} = {DownloadedSize}, {nameof(DownloadedSpeed)} = {DownloadedSpeed}");
            }

            // These change on both paths, so they are raised regardless of idleness.
            RaisePropertyChanged(nameof(UpdateStatus));
            RaisePropertyChanged(nameof(UpdateSource));
            RaisePropertyChanged(nameof(IsDefaultUpdateSource));
            RaisePropertyChanged(nameof(IsErrorState));
            RaisePropertyChanged(nameof(TaskStartErrorCode));
        }

        /// <summary>
        /// The KSVLA handler is attached only when the service is available. UnsubscribeFromEvents
        /// checks the same condition, so the attach and detach stay symmetric.
        /// </summary>
        private void SubscribeToEvents()
        {
            _kesUpdaterTask.StateChanged += RefreshUpdatingState;
            _kesUpdaterTask.StatisticsChanged += OnUpdatingStatisticsChanged;
            _kesUpdaterTask.IsRollbackAllowedChanged += OnIsRollbackAllowedChanged;
            _kesUpdaterTask.IsUpdateAllowedChanged += OnIsUpdateAllowedChanged;
            if (_ksvlaService.IsAvailable)
            {
                _ksvlaService.ServiceInstance.OnStatusUpdated += OnKsvlaStatusUpdated;
            }
        }

        private void UnsubscribeFromEvents()
        {
            _kesUpdaterTask.StateChanged -= RefreshUpdatingState;
            _kesUpdaterTask.StatisticsChanged -= OnUpdatingStatisticsChanged;
            _kesUpdaterTask.IsRollbackAllowedChanged -= OnIsRollbackAllowedChanged;
            _kesUpdaterTask.IsUpdateAllowedChanged -= OnIsUpdateAllowedChanged;
            if (_ksvlaService.IsAvailable)
            {
                _ksvlaService.ServiceInstance.OnStatusUpdated -= OnKsvlaStatusUpdated;
            }
        }

        /// <summary>
        /// Refreshes the time-dependent last-run properties without touching any task state.
        /// </summary>
        private void OnTimer()
        {
            RaisePropertyChanged(nameof(LastUpdateTime));
            RaisePropertyChanged(nameof(LastRunResult));
        }

        /// <summary>
        /// Adapts the task's event signature to the parameterless refresh, which RunUpdate's
        /// continuation also uses.
        /// </summary>
        private void RefreshUpdatingState(object sender, EventArgs e)
        {
            RefreshUpdatingState();
        }

        /// <summary>
        /// Statistics updates can change the stage, progress and cancelability together. Every
        /// property is raised and both commands are re-queried.
        /// </summary>
        private void OnUpdatingStatisticsChanged(object sender, EventArgs eventArgs)
        {
            TraceInfo(
                $"Update: {nameof(UpdateStatus)} = {UpdateStatus}, {nameof(PercentCompleted)} = {PercentCompleted}, {nameof(DownloadedSize)} = {DownloadedSize}, {nameof(DownloadedSpeed)} = {DownloadedSpeed}");
            RaiseAllPropertiesChanged();
            RunUpdateCommand.RaiseCanExecuteChanged();
            StopUpdateCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Rollback permission affects only CanRunUpdate, so only the Run command is re-queried.
        /// </summary>
        private void OnIsRollbackAllowedChanged(object sender, EventArgs e)
        {
            RunUpdateCommand.RaiseCanExecuteChanged();
        }

        private void OnIsUpdateAllowedChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsUpdateAllowed));
            RunUpdateCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Stores the status before re-querying, because CanRunUpdate reads the stored copy.
        /// </summary>
        private void OnKsvlaStatusUpdated(KsvlaServicesStatus ksvlaServicesStatus)
        {
            _ksvlaServicesStatus = ksvlaServicesStatus;
            RunUpdateCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Appends the task's hash code so trace lines from different view models of the same kind
        /// can be told apart.
        /// </summary>
        private void TraceInfo(string message)
        {
            Tracer.TraceInformation($"{message} hc={_kesUpdaterTask.GetHashCode()}");
        }
    }
}
