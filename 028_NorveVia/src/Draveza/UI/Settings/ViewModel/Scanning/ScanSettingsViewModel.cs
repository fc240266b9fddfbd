namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    using System;
    using System.Windows.Input;

    using NorveVia.Kis.UI.MainWindow.Services;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.Configurable;
    using NorveVia.Kis.UI.Services.Scan;
    using NorveVia.Kis.UI.Services.Settings;
    using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
    using NorveVia.Kis.UI.Settings.ViewModel.Common;
    using NorveVia.Kis.UI.Settings.ViewModel.Scanning.Schedule;
    using NorveVia.Platform.NativeInterop;
    using ApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.UI.MainWindow.Services;
    using NorveVia.Platform.UI.Settings.ViewModel.Scanning.Schedule;
    using NorveVia.Platform.UI.Shell.MainWindow.Services;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Core.Services.Configurable;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.UiKit.Interactivity;
    using NorveVia.UI.Platform.Services.Settings;
    using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;
    using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer.Eka;
    using NorveVia.UI.Platform.Services.Settings.Eka;
    using NorveVia.UI.Platform.Services.Settings.Prague;
    using NorveVia.UI.Settings.Service.Settings.Eka;

    /// <summary>
    /// Settings page for one scan task type. Edits stay pending in two controllers, scan settings
    /// and application settings, until Commit or Discard.
    /// </summary>
    public abstract class ScanSettingsViewModel : SettingsWithEnabledAndLevelViewModel<OnDemandSettings>, ICommitableSettingsViewModel, IMainWindowVisualStateAware
    {
        private bool _isScanExtendedSettingsVisible;
        private ScanScheduleViewModel _scanScheduleViewModel;
        private ScanScopeViewModel _scanScopeViewModel;
        private readonly ICompatibilityLayerSettings<ApplicationSettings.Settings> _applicationSettingsController;
        private readonly IPragueProfileSettings<OnDemandSettings> _settingsController;
        private readonly Func<ScanTaskType, ICommitableConfigurableValue<OnDemandSettings>, ScanScopeViewModel> _scanScopeViewModelFactory;

        // Applicable only for ContextScan
        private readonly ContextScanSettings _contextScanCompatibilitySettingsController;

        private readonly Func<ScanTaskType, ApplicationSettings.Settings, ScanScheduleViewModel> _scanScheduleViewModelFactory;

        public InteractionRequest<ScheduleInteractionObject> ScheduleInteractionRequest { get; } = new InteractionRequest<ScheduleInteractionObject>();

        protected ScanSettingsViewModel(ScanTaskType scanTaskType, ProductType productType, IScanViewLauncher viewLauncher, ScanSettingsControllerFactory settingsControllerFactory, IPlatformSettingsManager settingsManager, Func<ScanTaskType, ICommitableConfigurableValue<OnDemandSettings>, ScanScopeViewModel> scanScopeViewModelFactory, Func<ScanTaskType, ApplicationSettings.Settings, ScanScheduleViewModel> scanScheduleViewModelFactory, Func<ScanTaskType, Func<ScanScheduleViewModel>, ScanExtendedSettingsViewModel> scanExtendedSettingsViewModelFactory)
            : base(settingsControllerFactory.GetSettingsController(scanTaskType))
        {
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            Guard.ArgumentIsNotNull(scanExtendedSettingsViewModelFactory, null, nameof(scanExtendedSettingsViewModelFactory));

            _scanScopeViewModelFactory = Guard.EnsureArgumentIsNotNull(scanScopeViewModelFactory, null, nameof(scanScopeViewModelFactory));
            _scanScheduleViewModelFactory = Guard.EnsureArgumentIsNotNull(scanScheduleViewModelFactory, null, nameof(scanScheduleViewModelFactory));

            ScanTaskType = scanTaskType;
            _isScanExtendedSettingsVisible = false;

            _applicationSettingsController = settingsManager.ApplicationSettings;
            _settingsController = settingsControllerFactory.GetSettingsController(scanTaskType);

            // Drops any uncommitted edits held by the controller, so the page opens showing the
            // saved values rather than stale pending changes.
            _settingsController.RevertChanges();

            ShowScanExtendedSettingsCommand = new DelegateCommand(() => this.IsScanExtendedSettingsVisible = !IsScanExtendedSettingsVisible);
            // Every opening of the scope page gets its own transaction over the shared settings.
            ShowScanScopeSettingsCommand = new DelegateCommand(() => viewLauncher.ShowScanScopeSettings(scanTaskType, SettingsWithEnabledAndLevel.BeginCommitableTransaction()));
            ShowScanScheduleCommand = new DelegateCommand(EditSchedule);

            // Passed as a lambda rather than a value because ScanScheduleViewModel is replaced on
            // each refresh. The extended settings then always reach the current instance.
            ScanExtendedSettingsViewModel = scanExtendedSettingsViewModelFactory(scanTaskType, () => this.ScanScheduleViewModel);
            ThreatDetectionActionViewModel = new ThreatDetectionActionViewModel(_settingsController, _applicationSettingsController, productType);

            if (scanTaskType == ScanTaskType.ContextScan)
            {
                // Set only for context scans and otherwise left null. UpdateProperties reads it
                // only under the same ScanTaskType check.
                _contextScanCompatibilitySettingsController = settingsControllerFactory.CompatibilityContextScanSettings;
            }

            UpdateProperties();
        }

        //IMainWindowVisualStateAware
        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            return new MainWindowVisualStateConfiguration(MainWindowVisualState.SettingsFooter, this);
        }

        public override void Activate()
        {
            base.Activate();

            // Both a value change and a change in pending-edit state trigger a full refresh.
            // Deactivate must remove exactly these handlers to avoid duplicate refreshes after
            // reactivation.
            _settingsController.Changed += OnSettingsChanged;
            _settingsController.HasChangesChanged += OnSettingsChanged;

            _applicationSettingsController.Changed += OnSettingsChanged;
            _applicationSettingsController.HasChangesChanged += OnSettingsChanged;

            ScanExtendedSettingsViewModel.Activate();

            ThreatDetectionActionViewModel.Activate();

            // Changes made while the page was inactive raised no events, so the state is rebuilt
            // on activation.
            UpdateProperties();
        }

        public override void Deactivate()
        {
            base.Deactivate();

            _settingsController.Changed -= OnSettingsChanged;
            _settingsController.HasChangesChanged -= OnSettingsChanged;

            _applicationSettingsController.Changed -= OnSettingsChanged;
            _applicationSettingsController.HasChangesChanged -= OnSettingsChanged;

            ScanExtendedSettingsViewModel.Deactivate();

            ThreatDetectionActionViewModel.Deactivate();
        }

        /// <summary>
        /// True when either the scan settings or the application settings hold unapplied edits.
        /// </summary>
        public bool HasUncommitedChanges => _settingsController.HasChanges || _applicationSettingsController.HasChanges;

        // Indicates whether controller is busy performing some deferred update, such as applying settings to the service or saving settings.
        public bool SaveInProgress => _settingsController.SaveInProgress || _applicationSettingsController.SaveInProgress;

        /// <summary>
        /// Only full and critical-area scans expose scope and schedule settings.
        /// </summary>
        public bool HasScanScopeSettings => ScanTaskType == ScanTaskType.FullScan || ScanTaskType == ScanTaskType.CriticalAreaScan;

        public bool HasScanScheduleSettings => ScanTaskType == ScanTaskType.FullScan || ScanTaskType == ScanTaskType.CriticalAreaScan;

        public bool IsScanExtendedSettingsVisible
        {
            get
            {
                return _isScanExtendedSettingsVisible;
            }

            set
            {
                if (_isScanExtendedSettingsVisible == value)
                {
                    return;
                }

                _isScanExtendedSettingsVisible = value;
                RaisePropertyChanged(nameof(IsScanExtendedSettingsVisible));
            }
        }

        /// <summary>
        /// Derived pages override this to offer the sleep-postponement option.
        /// </summary>
        public virtual bool CanPostponeSleepMode => false;

        public bool PostponeSleepModeUntilScanIsCompleted
        {
            get
            {
                return _applicationSettingsController.GetSettings().PostponeSleepModeUntilScanIsCompleted.Value;
            }

            set
            {
                // An unchanged value is neither applied nor announced.
                if (PostponeSleepModeUntilScanIsCompleted == value)
                {
                    return;
                }

                _applicationSettingsController.Apply(settings => settings.PostponeSleepModeUntilScanIsCompleted.Value = value);
                RaisePropertyChanged(nameof(PostponeSleepModeUntilScanIsCompleted));
            }
        }

        public ScanTaskType ScanTaskType { get; }

        public ICommand ShowScanScopeSettingsCommand { get; }

        public ICommand ShowScanScheduleCommand { get; }

        public ICommand ShowScanExtendedSettingsCommand { get; }

        public ScanExtendedSettingsViewModel ScanExtendedSettingsViewModel { get; }

        public ThreatDetectionActionViewModel ThreatDetectionActionViewModel { get; }

        public bool CanChangeThreatDetectionAction { get; private set; }

        public bool CanChangeSettingsSecurityLevel
        {
            get; private set;
        }

        public ScanScheduleViewModel ScanScheduleViewModel
        {
            get
            {
                return _scanScheduleViewModel;
            }

            private set { _scanScheduleViewModel = value; }
        }

        public ScanScopeViewModel ScanScopeViewModel
        {
            get
            {
                return _scanScopeViewModel;
            }

            private set { _scanScopeViewModel = value; }
        }

        //ICommitableViewModel
        public void Commit()
        {
            // When a preset level is active and the values were edited away from what the preset
            // defines, the level is switched to custom before saving. This keeps the stored level
            // consistent with the stored values. If the values still equal the originals, or match
            // the preset exactly, the level is left unchanged.
            if (SettingsSecurityLevel != SettingsSecurityLevel.LevelCustom)
            {
                var currentSettings = _settingsController.GetSettings();
                var originalSettings = _settingsController.GetOriginalSettings();

                if (!currentSettings.Equals(originalSettings))
                {
                    var levelSettings = _settingsController.GetSettingsByLevel(_settingsController.CurrentLevel);

                    if (!levelSettings.Equals(currentSettings))
                    {
                        _settingsController.CurrentLevel = SettingsSecurityLevel.LevelCustom;
                    }
                }
            }

            // Scan settings are applied before application settings. Both controllers are always
            // applied, even when only one has changes.
            _settingsController.ApplyChanges();
            _applicationSettingsController.ApplyChanges();
        }

        public void Discard()
        {
            // Discard reverts both controllers, mirroring Commit.
            _settingsController.RevertChanges();
            _applicationSettingsController.RevertChanges();
        }

        private void EditSchedule()
        {
            // The dialog edits the schedule view model that is current when the command runs.
            var interactObj = new ScheduleInteractionObject(this.ScanScheduleViewModel);
            ScheduleInteractionRequest.Raise(interactObj);
        }

        private void UpdateProperties()
        {
            // The schedule and scope view models are rebuilt on every refresh rather than updated
            // in place. Holders of an old instance therefore keep working against outdated
            // settings.
            var newScheduleSettings = _scanScheduleViewModelFactory(ScanTaskType, _applicationSettingsController.GetSettings());

            SetProperty(ref _scanScheduleViewModel, newScheduleSettings, nameof(ScanScheduleViewModel));

            // Each rebuild opens a new commitable transaction for the scope view model.
            SetProperty(ref _scanScopeViewModel, _scanScopeViewModelFactory(ScanTaskType, SettingsWithEnabledAndLevel.BeginCommitableTransaction()), nameof(ScanScopeViewModel));

            if (ScanTaskType == ScanTaskType.ContextScan)
            {
                var settings = _contextScanCompatibilitySettingsController.GetSettings(); //Read only - does not require BeginCommitableTransaction
                // A mandatory value is locked by policy, so the matching control must stay
                // read-only.
                CanChangeSettingsSecurityLevel = !settings.HeuristicLevel.Mandatory;
                CanChangeThreatDetectionAction = !settings.ScanAction.Mandatory;
            }
            else
            {
                CanChangeSettingsSecurityLevel = true;
                CanChangeThreatDetectionAction = true;
            }

            // These are plain auto-properties, and HasUncommitedChanges is computed, so bindings
            // only see new values through explicit notifications.
            RaisePropertyChanged(nameof(CanChangeSettingsSecurityLevel));
            RaisePropertyChanged(nameof(CanChangeThreatDetectionAction));
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            UpdateProperties();
        }
    }
}
