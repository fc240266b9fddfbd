/*
 * Presents one integrity check scan task to the view as commands, visibility flags, progress and
 * time counters. Activate subscribes to the task's state and statistics events and refreshes at
 * once, and Deactivate removes those handlers, so the two must be called in pairs. Each event is
 * posted to the UI through InUiAsync. The posted work refreshes the counters or the commands'
 * can-execute state and then raises change notification for every property. Pause and resume are
 * fixed off, so only start, stop, showing results and opening settings can ever run.
 */
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Scan.ViewModel.Common;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Reports;
using System;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    public class IntegrityCheckViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// The view navigator is not stored in a field; it is kept only through the command lambdas
        /// below.
        /// </summary>
        public IntegrityCheckViewModel(IntegrityCheckScanTask scanTask, IViewNavigator viewNavigator)
        {
            _scanTask = scanTask ?? throw new ArgumentNullException(nameof(scanTask));
            if (viewNavigator == null)
                throw new ArgumentNullException(nameof(viewNavigator));

            // These can-execute checks are only read again when OnTaskStateChanged raises
            // CanExecuteChanged, so buttons follow task state changes but not statistics updates.
            _startTask = new RelayCommand(() => _scanTask.Start(), () => CanStart());
            _stopTask = new RelayCommand(() => _scanTask.Stop(), () => CanStop());
            // CanPause and CanResume are fixed to false, so these two commands never become
            // executable.
            _pauseTask = new RelayCommand(() => _scanTask.Pause(), () => CanPause);
            _resumeTask = new RelayCommand(() => _scanTask.Resume(), () => CanResume);

            // The counter reads the stop time and its presence from the task's current statistics
            // on each update, with a one-minute interval.
            LastStopDateTime = new DateTimeAutoCounter(
                () => _scanTask.TaskStatistic.LastStopDateTime,
                () => _scanTask.TaskStatistic.HasLastStopDateTime,
                TimeSpan.FromMinutes(1));

            // When no remaining time is reported the value falls back to default, which is
            // TimeSpan.Zero, and the second delegate marks it as absent.
            TimeLeft = new GenericCounter<TimeSpan>(
                () => _scanTask.TaskStatistic.RemainingTimeAvailable ? _scanTask.TaskStatistic.RemainingTime : default,
                () => _scanTask.TaskStatistic.RemainingTimeAvailable);

            // The report period is computed when the command runs, so it reflects the stop time at
            // click time, not at construction.
            ShowScanResults = new RelayCommand(() => viewNavigator.ShowTaskReports(EventsPaneType.Scan, GetScanTaskReportPeriod(), EmptyPurchaseScenario.Instance));
            this.ShowSettingsCommand = new RelayCommand(() => viewNavigator.ShowIntegrityScanSettings(), () => CanShowSettings());
        }

        public ICommand StartTask => _startTask;
        public ICommand StopTask => _stopTask;
        public ICommand PauseTask => _pauseTask;
        public ICommand ResumeTask => _resumeTask;
        public ICommand ShowScanResults { get; }
        public ICommand ShowSettingsCommand { get; }

        /// <summary>
        /// The start button stays visible during StartCancel even though the task may not be
        /// startable then; stop works the same way with StopCancel.
        /// </summary>
        public bool IsStartVisible => CanStart() || _scanTask.ProfileState == ProfileState.StartCancel;
        public bool IsStopVisible => CanStop() || _scanTask.ProfileState == ProfileState.StopCancel;
        public bool IsPauseVisible => false;
        public bool IsAddToScanVisible => false;
        public bool IsResumeVisible => false;
        public bool CanPause => false;
        public bool CanResume => false;
        public double CompletionPercent => _scanTask.TaskStatistic.CompletionPercent;
        public bool IsLastTaskFailed => _scanTask.IsLastTaskFailed;
        public bool IsRunning => _scanTask.ProfileState.IsRunningState();
        public bool IsCompleted => _scanTask.IsCompleted;
        public bool IsStopped => _scanTask.IsStopped;
        public bool IsPaused => _scanTask.IsPaused;
        public bool IsRunningOrPaused => IsRunning || IsPaused;
        public bool IsFailed => _scanTask.IsFailed;
        public bool IsScanNeverRun => _scanTask.TaskStatistic.IsNeverRun;
        /// <summary>
        /// Results are offered only after at least one run that is not running now and did not fail
        /// last time.
        /// </summary>
        public bool IsNeedShowScanResult => !IsRunning && !IsScanNeverRun && !IsLastTaskFailed;
        /// <summary>
        /// Nothing in this class assigns these two properties, so they keep their defaults of false
        /// and null unless a subclass sets them.
        /// </summary>
        public bool IsGroupTask { get; protected set; }
        public string GroupTaskTitle { get; protected set; }

        public GenericCounter<TimeSpan> TimeLeft { get; }

        public DateTimeAutoCounter LastStopDateTime { get; }

        public uint InvalidFiles => _scanTask.TaskStatistic.InvalidFiles;
        public bool HasInvalidFiles => InvalidFiles != 0;
        public uint ScannedFiles => _scanTask.TaskStatistic.ScannedFiles;

        /// <summary>
        /// The immediate refresh after subscribing fills the counters before the first statistics
        /// event arrives.
        /// </summary>
        public virtual void Activate()
        {
            _scanTask.StateChanged += OnTaskStateChangedHandler;
            _scanTask.StatisticsChanged += OnTaskStatisticsChangedHandler;

            OnTaskStatisticsChanged();
        }

        /// <summary>
        /// Each Activate adds the handlers again, so Activate without a matching Deactivate makes
        /// every event run twice.
        /// </summary>
        public virtual void Deactivate()
        {
            _scanTask.StateChanged -= OnTaskStateChangedHandler;
            _scanTask.StatisticsChanged -= OnTaskStatisticsChangedHandler;
        }

        protected virtual bool CanStart() => _scanTask.CanStart;

        protected virtual bool CanStop() => _scanTask.CanStop;

        protected virtual bool CanShowSettings() => true;

        protected void OnTaskStateChanged()
        {
            // All four commands are refreshed, even the pause and resume commands that can never
            // run.
            _startTask.RaiseCanExecuteChanged();
            _stopTask.RaiseCanExecuteChanged();
            _pauseTask.RaiseCanExecuteChanged();
            _resumeTask.RaiseCanExecuteChanged();

            RaiseAllPropertiesChanged();
        }

        private void OnTaskStateChangedHandler() => InUiAsync(OnTaskStateChanged);

        /// <summary>
        /// The statistic argument is ignored; the refresh reads the values again from the task.
        /// </summary>
        private void OnTaskStatisticsChangedHandler(IntegrityCheckScanStatistic statistic) => InUiAsync(OnTaskStatisticsChanged);

        private void OnTaskStatisticsChanged()
        {
            LastStopDateTime?.Update();
            TimeLeft?.Update();

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Picks the narrowest report period that still holds the last stop: stopped 3 days ago
        /// gives Week, 10 days ago Month, 40 days ago LastTwelveMonth. With no recorded
        /// stop it falls back to Day.
        /// </summary>
        private ReportPeriod GetScanTaskReportPeriod()
        {
            if (!LastStopDateTime.HasValue)
                return ReportPeriod.Day;

            // Uses local time. A stop time in the future gives a negative span, which is under 24
            // hours and so returns Day.
            var timeSpan = DateTime.Now - LastStopDateTime.Value;

            if (timeSpan < TimeSpan.FromHours(24))
                return ReportPeriod.Day;

            if (timeSpan < TimeSpan.FromDays(7))
                return ReportPeriod.Week;

            if (timeSpan < TimeSpan.FromDays(30))
                return ReportPeriod.Month;

            // Any span of 30 days or more, even one longer than a year, ends here.
            return ReportPeriod.LastTwelveMonth;
        }

        private readonly IntegrityCheckScanTask _scanTask;
        private readonly RelayCommand _startTask;

        private readonly RelayCommand _stopTask;
        private readonly RelayCommand _resumeTask;
        private readonly RelayCommand _pauseTask;
    }
}
