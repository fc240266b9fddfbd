/*
 * Backs the dashboard's scan card by joining a malware scan view model and, when the feature flag
 * allows it, a vulnerability scan view model into one start/stop pair, one running flag and one
 * derived ScanState. Activate attaches handlers to both scans and to the user registration view
 * model, then refreshes the counts and state; Deactivate removes the same handlers. The setters
 * for IsRunning, ThreatsCount and VulnerabilitiesCount all go through RaiseScanStateChanged, so
 * any change re-evaluates ScanState and the enabled state of both commands. The vulnerability scan
 * may be null for the whole lifetime, and every use of it checks for that.
 */
using NorveVia.Kart.UI.Scan.ViewModel;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Scan.ViewModel.Common;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kart.UI.Registration.ViewModel;
using NorveVia.Kart.UI.Scan;
using NorveVia.Kart.UI.Scan.Services;
using NorveVia.Kart.UI.Services.Features;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.Extensions;
using NorveVia.UI.Framework.Mvvm;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace NorveVia.Kart.UI.Dashboard.ViewModel
{
    public sealed class ScanPanelViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// Null when the feature flag reports the vulnerability scan as unavailable; assigned at
        /// most once, in the constructor.
        /// </summary>
        private readonly VulnerabilityScanViewModel _vulnerabilityScan;
        private readonly DelegateCommand _startScan;
        private readonly DelegateCommand _stopScan;

        private uint _threatsCount;
        private uint _vulnerabilitiesCount;
        private bool _isRunning;

        public ICommand StartScan => _startScan;
        public ICommand StopScan => _stopScan;
        public ICommand ShowMalwareScanReport { get; }
        public ICommand ShowVulnerabilityScanReport { get; }

        public bool IsRunning
        {
            get { return _isRunning; }
            private set { SetProperty(ref _isRunning, value, RaiseScanStateChanged); }
        }

        /// <summary>
        /// Checked in order and the first match wins: an unregistered user, then a running scan,
        /// then a malware scan that never ran, then a failed last malware task; only after these do
        /// the counts decide. Example: registered, not running, last malware run succeeded,
        /// ThreatsCount 0 and VulnerabilitiesCount 2 gives WithThreats.
        /// </summary>
        public ScanState ScanState
        {
            get
            {
                // Any value other than true puts the panel in the Blocked state.
                if (UserRegistration.IsUserRegistered != true)
                    return ScanState.Blocked;
                else if (IsRunning)
                    return ScanState.IsRunning;
                else if (_malwareScan.IsNeverRun)
                    return ScanState.NotRunYet;
                else if (_malwareScan.IsLastTaskFailed)
                    return ScanState.Interrupted;
                else
                    return (ThreatsCount == 0 && VulnerabilitiesCount == 0)
                            ? ScanState.WithoutThreats : ScanState.WithThreats;
            }
        }

        public uint ThreatsCount
        {
            get { return _threatsCount; }
            private set { SetProperty(ref _threatsCount, value, RaiseScanStateChanged); }
        }

        public uint VulnerabilitiesCount
        {
            get { return _vulnerabilitiesCount; }
            private set { SetProperty(ref _vulnerabilitiesCount, value, RaiseScanStateChanged); }
        }

        public UserRegistrationViewModel UserRegistration { get; }

        /// <summary>
        /// Scans are activated before their counts are read, and handlers are attached before the
        /// final refresh, so a change after subscribing fires a handler and an earlier one is
        /// caught by the refresh.
        /// </summary>
        public void Activate()
        {
            _malwareScan.Activate();
            _malwareScan.TaskStateChanged += OnMalwareScanTaskStateChanged;

            if (_vulnerabilityScan != null)
            {
                _vulnerabilityScan.Activate();
                _vulnerabilityScan.TaskStateChanged += OnVulnerabilityScanTaskStateChanged;
                UpdateVulnerabilitiesCount();
            }

            UserRegistration.Activate();
            UserRegistration.PropertyChanged += UserRegistrationPropertyChanged;

            // ScanState also depends on values that have no setter here (registration, IsNeverRun,
            // IsLastTaskFailed), so it is refreshed directly.
            RaiseScanStateChanged();
            UpdateIsRunningStatus();
            UpdateMalwareCount();
        }

        public void Deactivate()
        {
            _malwareScan.Deactivate();
            _malwareScan.TaskStateChanged -= OnMalwareScanTaskStateChanged;

            if (_vulnerabilityScan != null)
            {
                _vulnerabilityScan.Deactivate();
                _vulnerabilityScan.TaskStateChanged -= OnVulnerabilityScanTaskStateChanged;
            }

            UserRegistration.Deactivate();
            UserRegistration.PropertyChanged -= UserRegistrationPropertyChanged;
        }

        /// <summary>
        /// Starts both scans together; the command is enabled only for a registered user while
        /// nothing is running.
        /// </summary>
        private void StartScanHandler()
        {
            _malwareScan.StartTask.Execute(null);
            _vulnerabilityScan?.StartTask.Execute(null);
        }

        private void StopScanHandler()
        {
            _malwareScan.StopTask.Execute(null);
            _vulnerabilityScan?.StopTask.Execute(null);
        }

        private void RaiseScanStateChanged()
        {
            RaisePropertyChanged(nameof(ScanState));
            Tracer.TraceInformation($"ScanState = {ScanState}");

            // Command availability depends on registration and IsRunning, so both commands are
            // re-queried on every state change.
            _startScan.RaiseCanExecuteChanged();
            _stopScan.RaiseCanExecuteChanged();
        }

        private void UserRegistrationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the registration flag affects ScanState; changes to other properties are
            // ignored.
            if (e.PropertyName == nameof(UserRegistrationViewModel.IsUserRegistered))
            {
                Tracer.TraceInformation("IsUserRegistered was changed");
                RaiseScanStateChanged();
            }
        }

        private void OnMalwareScanTaskStateChanged()
        {
            Tracer.TraceInformation("State of the Malware scan task was changed");
            UpdateIsRunningStatus();
            UpdateMalwareCount();
        }

        private void OnVulnerabilityScanTaskStateChanged()
        {
            Tracer.TraceInformation("State of the Vulnerability scan task was changed");
            UpdateIsRunningStatus();
            UpdateVulnerabilitiesCount();
        }

        private void UpdateIsRunningStatus()
        {
            // True if either scan runs; with no vulnerability scan the null result is not equal to
            // true and counts as not running.
            IsRunning = _malwareScan.IsRunning || _vulnerabilityScan?.IsRunning == true;
        }

        /// <summary>
        /// A malware scan with no threat count yet shows 0.
        /// </summary>
        private void UpdateMalwareCount() => ThreatsCount = (uint)(_malwareScan.ThreatsCount.HasValue ? _malwareScan.ThreatsCount.Value : 0);
        /// <summary>
        /// Zero both when the vulnerability scan is absent and when it has no count yet.
        /// </summary>
        private void UpdateVulnerabilitiesCount() => VulnerabilitiesCount = (uint)(_vulnerabilityScan != null && _vulnerabilityScan.ThreatsCount.HasValue ? _vulnerabilityScan.ThreatsCount.Value : 0);

        public ScanPanelViewModel(
            IViewNavigator viewNavigator,
            IPlatformScanTaskManager scanTaskManager,
            IFeatureFlagProvider featureFlagProvider,
            Func<UserRegistrationViewModel> userRegistrationFactory,
            Func<MalwareScanTask, MalwareScanViewModel> malwareScanViewModelFactory,
            Func<VulnerabilityScanTask, VulnerabilityScanViewModel> vulnerabilityScanViewModelFactory)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(featureFlagProvider, nameof(featureFlagProvider));
            Guard.ArgumentIsNotNull(malwareScanViewModelFactory, nameof(malwareScanViewModelFactory));
            Guard.ArgumentIsNotNull(vulnerabilityScanViewModelFactory, nameof(vulnerabilityScanViewModelFactory));

            // The factory is invoked once, so this panel keeps a single registration view model
            // for its lifetime.
            UserRegistration = Guard.EnsureArgumentIsNotNull(userRegistrationFactory, nameof(userRegistrationFactory))();

            // The guard checks that the interface argument is the concrete ScanTaskManager, whose
            // malware and vulnerability tasks are read below.
            ScanTaskManager scanTaskManagerImpl
                = Guard.EnsureArgumentIsInstanceOfType<ScanTaskManager>(
                    scanTaskManager, nameof(scanTaskManager));

            _malwareScan = malwareScanViewModelFactory(scanTaskManagerImpl.MalwareScanTask);

            // Only a result equal to false leaves the vulnerability scan out.
            if (featureFlagProvider.IsAvailable(FeatureId.VulnerabilityScanTask) != false)
            {
                _vulnerabilityScan = vulnerabilityScanViewModelFactory(scanTaskManagerImpl
                        .VulnerabilityScanTask);
            }

            _startScan = new DelegateCommand(
                StartScanHandler, () => UserRegistration.IsUserRegistered == true && !IsRunning);
            _stopScan = new DelegateCommand(
                StopScanHandler, () => UserRegistration.IsUserRegistered == true && IsRunning);

            // Both report commands open weekly task reports and differ only in the events pane
            // they target.
            ShowMalwareScanReport = new DelegateCommand(() => viewNavigator.ShowTaskReports(EventsPaneType.DashboardMalwareCard, ReportPeriod.Weekly, EmptyPurchaseScenario.Instance));
            ShowVulnerabilityScanReport = new DelegateCommand(() => viewNavigator.ShowTaskReports(EventsPaneType.DashboardVulnerabilitiesCard, ReportPeriod.Weekly, EmptyPurchaseScenario.Instance));
        }
    }
}
