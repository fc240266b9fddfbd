/*
 * Combines a malware scan and an optional vulnerability scan into one panel: a single computed
 * ScanState, a start/stop command pair and two threat counters. The vulnerability scan is created
 * only when the feature flag allows it, so every use of it is null-guarded. While active, the
 * panel listens to both scans' task-state and property changes and to user registration. It copies
 * the running status and counts into its own properties and, through RaiseScanStateChanged,
 * republishes ScanState and re-evaluates both commands.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kart.UI.Registration.ViewModel;
using NorveVia.Kart.UI.Scan;
using NorveVia.Kart.UI.Scan.Services;
using NorveVia.Kart.UI.Scan.ViewModel;
using NorveVia.Kart.UI.Services;
using NorveVia.Kart.UI.Services.Features;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Scan.ViewModel;
using NorveVia.Kis.UI.Services.Purchase.Scenarios;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Kart.UI.Dashboard.ViewModel
{
    public sealed partial class ScanPanelViewModel : BaseViewModel, IActivationAware
    {
        public ICommand StartScan => _startScan;

        public ICommand StopScan => _stopScan;

        public ICommand ShowMalwareScanReport { get; }

        public ICommand ShowVulnerabilityScanReport { get; }

        public bool IsRunning
        {
            get => _isRunning;
            // RaiseScanStateChanged is passed as the callback because ScanState is computed from
            // this value and has no setter of its own to raise a change.
            private set => SetProperty(ref _isRunning, value, RaiseScanStateChanged);
        }

        /// <summary>
        /// Checks run in priority order: unregistered user, running scan, never run, failed last
        /// task, then counts. Example: registered, idle, last run fine, 0 threats and 2
        /// vulnerabilities gives Threats.
        /// </summary>
        public ScanState ScanState
        {
            get
            {
                // IsUserRegistered is nullable, and an unknown (null) value counts as not
                // registered, so the panel shows Blocked.
                if (!UserRegistration.IsUserRegistered.GetValueOrDefault())
                {
                    return ScanState.Blocked;
                }
                if (IsRunning)
                {
                    return ScanState.IsRunning;
                }
                if (_malwareScan.IsNeverRun)
                {
                    return ScanState.NotRunYet;
                }
                if (_malwareScan.IsLastTaskFailed)
                {
                    return ScanState.Interrupted;
                }
                // Protected only when both counters are zero. Either count above zero means
                // Threats.
                return (ThreatsCount == 0U) && (VulnerabilitiesCount == 0U) ? ScanState.Protected : ScanState.Threats;
            }
        }

        public uint ThreatsCount
        {
            get => _threatsCount;
            private set => SetProperty(ref _threatsCount, value, RaiseScanStateChanged);
        }

        public uint VulnerabilitiesCount
        {
            get => _vulnerabilitiesCount;
            private set => SetProperty(ref _vulnerabilitiesCount, value, RaiseScanStateChanged);
        }

        public UserRegistrationViewModel UserRegistration { get; }

        private readonly MalwareScanViewModel _malwareScan;
        private readonly VulnerabilityScanViewModel _vulnerabilityScan;
        private readonly DelegateCommand _startScan;
        private readonly DelegateCommand _stopScan;
        private uint _threatsCount;
        private uint _vulnerabilitiesCount;
        private bool _isRunning;

        public ScanPanelViewModel(
            IViewNavigator viewNavigator,
            IPlatformScanTaskManager scanTaskManager,
            IFeatureFlagProvider featureFlagProvider,
            Func<UserRegistrationViewModel> userRegistrationFactory,
            Func<MalwareScanTask, MalwareScanViewModel> malwareScanViewModelFactory,
            Func<VulnerabilityScanTask, VulnerabilityScanViewModel> vulnerabilityScanViewModelFactory)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(featureFlagProvider);
            Guard.ArgumentIsNotNull(malwareScanViewModelFactory);
            Guard.ArgumentIsNotNull(vulnerabilityScanViewModelFactory);

            UserRegistration = Guard.EnsureArgumentIsNotNull(userRegistrationFactory).Invoke();

            // The interface argument must be the concrete ScanTaskManager, because both scan tasks
            // are read from its properties.
            var scanTaskManagerImpl = Guard.EnsureArgumentIsInstanceOfType<ScanTaskManager>(scanTaskManager);
            _malwareScan = malwareScanViewModelFactory(scanTaskManagerImpl.MalwareScanTask);
            // The scan is created unless the flag reports exactly false. When it is skipped,
            // _vulnerabilityScan stays null for the object's whole life.
            if (featureFlagProvider.IsAvailable(FeatureId.VulnerabilityScan) != false)
            {
                _vulnerabilityScan = vulnerabilityScanViewModelFactory(scanTaskManagerImpl.VulnerabilityScanTask);
            }

            // Start and stop are mutually exclusive through IsRunning, and both are disabled while
            // the user is not registered.
            _startScan = new DelegateCommand(
                StartScanHandler,
                () => UserRegistration.IsUserRegistered.GetValueOrDefault() && !IsRunning);

            _stopScan = new DelegateCommand(
                StopScanHandler,
                () => UserRegistration.IsUserRegistered.GetValueOrDefault() && IsRunning);

            // Both report commands open the one-day task reports with no purchase scenario
            // attached.
            ShowMalwareScanReport = new DelegateCommand(
                () => viewNavigator.ShowTaskReports(EventsPaneType.KartMalware, ReportPeriod.Day, EmptyPurchaseScenario.Instance));

            ShowVulnerabilityScanReport = new DelegateCommand(
                () => viewNavigator.ShowTaskReports(EventsPaneType.KartVulnerability, ReportPeriod.Day, EmptyPurchaseScenario.Instance));
        }

        public void Activate()
        {
            _malwareScan.Activate();
            _malwareScan.TaskStateChanged += OnMalwareScanTaskStateChanged;
            _malwareScan.PropertyChanged += OnMalwareScanPropertyChanged;

            if (_vulnerabilityScan != null)
            {
                _vulnerabilityScan.Activate();
                _vulnerabilityScan.TaskStateChanged += OnVulnerabilityScanTaskStateChanged;
                _vulnerabilityScan.PropertyChanged += OnVulnerabilityScanPropertyChanged;
                // The vulnerability count is refreshed inside the null check because there is
                // nothing to read without the scan.
                UpdateVulnerabilitiesCount();
            }

            UserRegistration.Activate();
            UserRegistration.PropertyChanged += UserRegistrationPropertyChanged;

            // ScanState is published once unconditionally, so registration or task changes that
            // happened while inactive still reach the UI. Running status and malware count are
            // then pulled from the scan view models.
            RaiseScanStateChanged();
            UpdateIsRunningStatus();
            UpdateMalwareCount();
        }

        public void Deactivate()
        {
            // Handlers are removed so an inactive panel stops reacting to scan and registration
            // events. Activate and Deactivate must stay paired to avoid duplicate subscriptions.
            _malwareScan.Deactivate();
            _malwareScan.TaskStateChanged -= OnMalwareScanTaskStateChanged;
            _malwareScan.PropertyChanged -= OnMalwareScanPropertyChanged;

            if (_vulnerabilityScan != null)
            {
                _vulnerabilityScan.Deactivate();
                _vulnerabilityScan.TaskStateChanged -= OnVulnerabilityScanTaskStateChanged;
                _vulnerabilityScan.PropertyChanged -= OnVulnerabilityScanPropertyChanged;
            }

            UserRegistration.Deactivate();
            UserRegistration.PropertyChanged -= UserRegistrationPropertyChanged;
        }

        private void StartScanHandler()
        {
            // The malware scan starts first and the vulnerability scan second, each through its
            // own command, called with a null parameter and no CanExecute check.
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
            Tracer.TraceInformation($"{nameof(ScanState)} = {ScanState}");
            _startScan.RaiseCanExecuteChanged();
            _stopScan.RaiseCanExecuteChanged();
        }

        private void UserRegistrationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(UserRegistration.IsUserRegistered))
            {
                Tracer.TraceInformation($"{nameof(UserRegistration.IsUserRegistered)} was changed");
                RaiseScanStateChanged();
            }
        }

        private void OnMalwareScanPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsThreatsCountChanged(e))
            {
                UpdateMalwareCount();
            }
        }

        private void OnVulnerabilityScanPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsThreatsCountChanged(e))
            {
                UpdateVulnerabilitiesCount();
            }
        }

        /// <summary>
        /// A null or empty property name means all properties changed, so counts are re-read then
        /// too. nameof yields only "ThreatsCount", so the same test also matches the vulnerability
        /// scan's property of that name.
        /// </summary>
        private static bool IsThreatsCountChanged(PropertyChangedEventArgs e) =>
            string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(MalwareScanViewModel.ThreatsCount);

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
            // Running if either scan runs. A missing vulnerability scan counts as not running,
            // e.g. malware idle plus no vulnerability scan gives false.
            IsRunning = _malwareScan.IsRunning || (_vulnerabilityScan?.IsRunning).GetValueOrDefault();
        }

        /// <summary>
        /// A null count becomes 0, e.g. a scan that never reported threats shows 0.
        /// </summary>
        private void UpdateMalwareCount() => ThreatsCount = (uint)(_malwareScan.ThreatsCount.HasValue ? _malwareScan.ThreatsCount.Value : 0);
        /// <summary>
        /// Zero when the vulnerability scan was never created or has no count yet.
        /// </summary>
        private void UpdateVulnerabilitiesCount() => VulnerabilitiesCount = (uint)((_vulnerabilityScan is not null && _vulnerabilityScan.ThreatsCount.HasValue) ? _vulnerabilityScan.ThreatsCount.Value : 0);
    }
}
