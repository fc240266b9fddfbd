/*
 * A settings page view model that binds performance, startup, self-defense, debug-information and
 * upgrade switches to one commitable transaction opened on the application settings monitor. Each
 * bound property reads from Model and writes through ChangeModel, both backed by that transaction,
 * then raises notifications for itself and for HasUncommitedChanges. Commit first commits the
 * transaction, then hands the monitor to an aggregate settings applier that calls Discard if
 * applying is cancelled. Discard rolls back both the transaction and the monitor. Product features
 * for hard drive monitoring and weak settings scanning decide whether those two switches are
 * available.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kes.UI.Services.StandaloneMode;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.Platform.NativeInterop.Eka.KscCommon;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.HelpController;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.LicenseUsage;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Tasks.ScheduledUpdate;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Battery;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services.WindowsLicenseUsage;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.SettingsMigration;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;

namespace NorveVia.Kes.UI.Settings.ViewModel.Performance
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

    /// <summary>
    /// Edits stay staged until Commit or Discard is called. Event subscriptions on the settings
    /// objects exist only between Activate and Deactivate.
    /// </summary>
    public sealed class KesPerformanceSettingsViewModel
        : LockedPolicyBindableViewModel<Settings>, IDefferedChangesViewModel, IActivationAware
    {
        /// <summary>
        /// Backing field for IsUseDeviceGuardCompatibilityVisible; it is written only by
        /// UpdateDeviceGuardCompatibilitySettingVisibility.
        /// </summary>
        private bool _isUseDeviceGuardCompatibilityVisible;

        public KesPerformanceSettingsViewModel(
                    IPlatformSettingsManager settingsManager,
                    IProductFeaturesProvider productFeaturesProvider,
                    OptionalService<WeakSettingsAutoDetectionStateEventsSubscription> weakSettingsAutoDetectionStateEvents,
                    ISettingsApplier settingsApplier,
                    LicenseWarningViewModelFactory licenseWarningViewModelFactory,
                    StandaloneModeProvider standaloneModeProvider,
                    IBatteryChargeStatusProvider batteryChargeStatusProvider,
                    IDeviceGuardCompatibilityState deviceGuardCompatibilityStateProvider)
        {
            // Every dependency is checked before anything is stored, bound or subscribed.
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            Guard.ArgumentIsNotNull(productFeaturesProvider, null, nameof(productFeaturesProvider));
            Guard.ArgumentIsNotNull(weakSettingsAutoDetectionStateEvents, null, nameof(weakSettingsAutoDetectionStateEvents));
            Guard.ArgumentIsNotNull(settingsApplier, null, nameof(settingsApplier));
            Guard.ArgumentIsNotNull(licenseWarningViewModelFactory, null, nameof(licenseWarningViewModelFactory));
            Guard.ArgumentIsNotNull(standaloneModeProvider, null, nameof(standaloneModeProvider));
            Guard.ArgumentIsNotNull(batteryChargeStatusProvider, null, nameof(batteryChargeStatusProvider));
            // Only this provider is stored from the guard's return value. The other dependencies
            // are stored directly below or used only inside the constructor.
            _deviceGuardCompatibilityStateProvider = Guard.EnsureArgumentIsNotNull(deviceGuardCompatibilityStateProvider, null, nameof(deviceGuardCompatibilityStateProvider));
            // Kept even when its service is not present. Activate and Deactivate test IsAvailable
            // before touching ServiceInstance.
            _weakSettingsAutoDetectionStateEvents = weakSettingsAutoDetectionStateEvents;
            _applicationSettingsMonitor = settingsManager.ApplicationSettings;
            // The transaction is opened once per instance and collects all edits until Commit or
            // Discard. The monitor tracks its own pending changes separately, which is why
            // HasUncommitedChanges checks both.
            _applicationSettings = _applicationSettingsMonitor.BeginCommitableTransaction();
            _settingsApplier = settingsApplier;

            // The getters call GetValue without passing a name, so these registrations are keyed
            // by the property names themselves. nameof keeps each key equal to the property that
            // reads it.
            Bind(nameof(IsBatterySafeEnabled), s => s.Performance.EnableBatterySafeMode.Value);
            Bind(nameof(IsGamingModeEnabled), s => s.Performance.EnableGamingMode.Value);
            Bind(nameof(IsDndModeEnabled), s => s.Performance.EnableDndMode.Value);
            Bind(nameof(IsWeakSettingScanEnabled), s => s.Performance.EnableWeakSettingsScan.Value);
            Bind(nameof(IsHardDriveScanEnabled), s => s.Performance.EnableHardDriveHealthScan.Value);
            Bind(nameof(IsResourceConcededToOtherApplications), s => s.Performance.ConcedeResources.Value);
            Bind(nameof(UseCpuLimitWhenScanning), s => s.Performance.UseCpuLimitForScanningThreads.Value);
            Bind(nameof(CpuLimitThreshold), s => s.Performance.CpuUpperLimit.Value);
            Bind(nameof(IsRunAtStartUpEnabled), s => s.OperatingMode.RunAtSystemStartup.Value);
            Bind(nameof(UseAdvancedDisinfection), s => s.OperatingMode.EnableAdvancedDisinfection.Value);
            Bind(nameof(IsSelfDefenseEnabled), s => s.SelfDefense.EnableSelfDefence.Value);
            Bind(nameof(IsRatProtectionEnabled), s => s.SelfDefense.AllowAccessForRemoteAdminTools.Value);
            Bind(nameof(EnableDumps), s => s.DebugInformation.EnableDumpWriting.Value);
            Bind(nameof(EnableTraceProtection), s => s.DebugInformation.EnableSensitiveFilesProtection.Value);
            Bind(nameof(EnableExternalSystemServicesControl), s => s.SelfDefense.EnableExternalManagement.Value);
            Bind(nameof(UpgradeWithoutReboot), s => s.Additional.UpgradeWithoutReboot.Value);
            // This setting lives at the root of Settings rather than in one of its sections.
            Bind(nameof(UseDeviceGuardCompatibility), s => s.EnableDeviceGuardCompatibility.Value);

            _settingsManager = settingsManager;

            // The help topic is looked up by key each time the command runs, not when the command
            // is created.
            EnableExternalSystemServicesControlHelpCommand = new DelegateCommand(() =>
                HelpProvider.ShowHelpTopic(
                    HelpProvider.HelpInfo.GetTopicId(
                        "SettingsPerformanceExternalServicesLink"))
            );
            
            // The null-conditional uses below show this can be null. In that case hard drive
            // scanning reports as unavailable and no settings object is watched.
            _hardDriveFeatureOpt = productFeaturesProvider.GetFeatureById(FeatureId.SDS_HardDriveMonitor);

            // A change in this feature's state re-runs UpdateHardDriveScanSettings, so the watched
            // settings object follows availability.
            _hardDriveFeatureOpt?.AddWeakHandled(OnUpdateHardDriveScanSettings);

            // Runs once here so that _hardDriveScanSettings matches the current availability
            // before any binding reads it.
            UpdateHardDriveScanSettings();
            UpdateDeviceGuardCompatibilitySettingVisibility();
            // Changes to the performance feature and to the weak settings feature both end up only
            // re-raising IsWeakSettingsAvailable.
            productFeaturesProvider.AddWeakHandled(FeatureId.Guarding_Performance, OnPerformanceSettingsFeatureStateChanged);
            _weakSettingsFeatureOpt = productFeaturesProvider.GetFeatureById(FeatureId.SDS_WeakSettingsScan);

            _weakSettingsFeatureOpt?.AddWeakHandled(OnPerformanceSettingsFeatureStateChanged);

            LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.Guarding_Performance);
            // Both values are read once at construction and never refreshed while this instance
            // lives.
            IsStandalone = standaloneModeProvider.IsStandalone;
            IsBatteryExists = batteryChargeStatusProvider.IsBatteryExists();
        }

        public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

        public bool IsBatterySafeEnabled
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(IsBatterySafeEnabled), value);
                // RefreshCommitState receives "IsBatterySafeEnabled" through CallerMemberName. It
                // raises that name and HasUncommitedChanges, so the save state updates after every
                // edit.
                RefreshCommitState();
            }
        }

        public bool IsGamingModeEnabled
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(IsGamingModeEnabled), value);
                RefreshCommitState();
            }
        }


        public bool IsDndModeEnabled
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(IsDndModeEnabled), value);
                RefreshCommitState();
            }
        }

        public bool IsResourceConcededToOtherApplications
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(IsResourceConcededToOtherApplications), value);
                RefreshCommitState();
            }
        }


        public bool UseCpuLimitWhenScanning
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(UseCpuLimitWhenScanning), value);
                RefreshCommitState();
            }
        }

        /// <summary>
        /// No range check happens here; the uint is passed to the model as given.
        /// </summary>
        public uint CpuLimitThreshold
        {
            get => GetValue<uint>();
            set
            {
                SetValue(nameof(CpuLimitThreshold), value);
                RefreshCommitState();
            }
        }

        public bool EnableDumps 
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(EnableDumps), value);
                RefreshCommitState();
            }
        }

        public bool EnableTraceProtection 
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(EnableTraceProtection), value);
                RefreshCommitState();
            }
        }

        public bool IsSelfDefenseEnabled
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(IsSelfDefenseEnabled), value);
                RefreshCommitState();
            }
        }

        public bool IsRatProtectionEnabled
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(IsRatProtectionEnabled), value);
                RefreshCommitState();
            }
        }

        public bool EnableExternalSystemServicesControl
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(EnableExternalSystemServicesControl), value);
                RefreshCommitState();
            }
        }
        public bool UseAdvancedDisinfection
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(UseAdvancedDisinfection), value);
                RefreshCommitState();
            }
        }

        /// <summary>
        /// Requires all three conditions. For example, on Windows Server this is false even outside
        /// standalone mode.
        /// </summary>
        public bool IsUseAdvancedDisinfectionVisible => !OperatingSystemInfo.IsWindowsServer
                                                     && !OperatingSystemInfo.IsWindowsMultiSession
                                                     && !IsStandalone;

        public bool IsRunAtStartUpEnabled
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(IsRunAtStartUpEnabled), value);
                RefreshCommitState();
            }
        }

        /// <summary>
        /// A missing feature object yields true here. The switch below reads a missing feature as
        /// unavailable.
        /// </summary>
        public bool IsWeakSettingsAvailable => _weakSettingsFeatureOpt?.IsAvailable ?? true;

        public bool IsWeakSettingScanEnabled
        {
            // When the feature is missing or unavailable, the switch reads false whatever is
            // stored. The setter then drops the write, so no notification is raised and
            // HasUncommitedChanges is not touched.
            get => _weakSettingsFeatureOpt?.IsAvailable == true ? GetValue<bool>() : false;
            set
            {
                if (_weakSettingsFeatureOpt?.IsAvailable == true)
                {
                    SetValue(nameof(IsWeakSettingScanEnabled), value);
                    RefreshCommitState();
                }
            }
        }

        /// <summary>
        /// Requires a feature object that is available and not blocked. An available but blocked
        /// feature still counts as unavailable.
        /// </summary>
        public bool IsHardDriveScanAvailable => _hardDriveFeatureOpt != null
                                                && _hardDriveFeatureOpt.IsAvailable
                                                && !_hardDriveFeatureOpt.IsBlocked;

        public bool IsHardDriveScanEnabled
        {
            // Uses the same gating as IsWeakSettingScanEnabled: the stored value is read only
            // while scanning is available.
            get => IsHardDriveScanAvailable && GetValue<bool>();
            set
            {
                if (IsHardDriveScanAvailable)
                {
                    SetValue(nameof(IsHardDriveScanEnabled), value);
                    RefreshCommitState();
                }
            }
        }

        public bool UpgradeWithoutReboot
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(UpgradeWithoutReboot), value);
                RefreshCommitState();
            }
        }

        public bool UseDeviceGuardCompatibility
        {
            get => GetValue<bool>();
            set
            {
                SetValue(nameof(UseDeviceGuardCompatibility), value);
                RefreshCommitState();
            }
        }
        
        /// <summary>
        /// Not bound to the model, so changing it does not affect HasUncommitedChanges.
        /// </summary>
        public bool IsUseDeviceGuardCompatibilityVisible 
        {
            get => _isUseDeviceGuardCompatibilityVisible;
            set => SetProperty(ref _isUseDeviceGuardCompatibilityVisible, value);
        }

        public ICommand EnableExternalSystemServicesControlHelpCommand { get; }

        /// <summary>
        /// True while either layer holds changes. After the transaction is committed, the monitor
        /// can still report changes until they are applied or reverted.
        /// </summary>
        public bool HasUncommitedChanges
        {
            get => _applicationSettingsMonitor.HasChanges || _applicationSettings.HasChanges;
        }

        /// <summary>
        /// Reported straight from the monitor; this class keeps no save state of its own.
        /// </summary>
        public bool SaveInProgress => _applicationSettingsMonitor.SaveInProgress;

        public bool IsStandalone { get; }

        public bool IsBatteryExists { get; }

        /// <summary>
        /// The handlers are added with += and removed in Deactivate with -=, so each Activate must
        /// be matched by exactly one Deactivate.
        /// </summary>
        public void Activate()
        {
            _applicationSettings.Configured += OnApplicationSettingsConfigured;
            _applicationSettings.ValueChanged += OnApplicationSettingsValueChanged;
            _applicationSettingsMonitor.Changed += OnApplicationSettingsMonitorChanged;
            _applicationSettingsMonitor.HasChangesChanged += OnApplicationSettingsMonitorHasChangesChanged;
            // Deactivate tests the same condition before unsubscribing, so the subscribe and
            // unsubscribe steps stay paired.
            if (_weakSettingsFeatureOpt != null && _weakSettingsAutoDetectionStateEvents.IsAvailable)
            {
                _weakSettingsAutoDetectionStateEvents.ServiceInstance.OnWeakSettingsAutoDetectionStateChangedEvent += OnWeakSettingsAutoDetectionStateChanged;
            }
            // Re-queried on each activation, so the page reflects the device guard state at the
            // moment it is shown.
            UpdateDeviceGuardCompatibilitySettingVisibility();
        }
        
        public void Deactivate()
        {
            _applicationSettings.Configured -= OnApplicationSettingsConfigured;
            _applicationSettings.ValueChanged -= OnApplicationSettingsValueChanged;
            _applicationSettingsMonitor.Changed -= OnApplicationSettingsMonitorChanged;
            _applicationSettingsMonitor.HasChangesChanged -= OnApplicationSettingsMonitorHasChangesChanged;
            if (_weakSettingsFeatureOpt != null && _weakSettingsAutoDetectionStateEvents.IsAvailable)
            {
                _weakSettingsAutoDetectionStateEvents.ServiceInstance.OnWeakSettingsAutoDetectionStateChangedEvent -= OnWeakSettingsAutoDetectionStateChanged;
            }
        }

        /// <summary>
        /// The builder is created before the transaction is committed. The monitor the transaction
        /// was opened on is then added to the builder as the source to apply.
        /// </summary>
        public void Commit()
        {
            Tracer.TraceInformation("Application General Settings commit");
            var settingsAggregateBuilder = _settingsApplier.MakeAggregateBuilder();
                
            // Moves the staged edits into the monitor. Without this step the applier would receive
            // the monitor without this page's edits.
            _applicationSettings.Commit();

            // If the aggregate apply is cancelled, Discard runs, which reverts both the
            // transaction and the monitor.
            settingsAggregateBuilder
                .AddSettings(_applicationSettingsMonitor)
                .OnSettingsCancelled(Discard)
                .Build()
                .ApplySettings();
            
            // Every binding is refreshed, because committing can change values, availability and
            // HasUncommitedChanges all together.
            RaiseAllPropertiesChanged();
        }

        public void Discard()
        {
            // Rolls back the staged transaction first, then the monitor's pending changes, and
            // then refreshes every binding.
            Tracer.TraceInformation("Revert Application General Settings changes");
            _applicationSettings.Discard();
            _applicationSettingsMonitor.RevertChanges();
            RaiseAllPropertiesChanged();
        }
        /// <summary>
        /// Getters therefore show the staged values from the transaction, not the last applied
        /// ones.
        /// </summary>
        protected override Settings Model => _applicationSettings.Value;
        
        /// <summary>
        /// Writes go into the transaction. While the page is active, the Configured event this
        /// raises updates HasUncommitedChanges.
        /// </summary>
        protected override void ChangeModel(Action<Settings> change) => _applicationSettings.Configure(change);

        private void OnUpdateHardDriveScanSettings(object sender, EventArgs e)
        {
            // The settings object swap runs through the UI executor before the two
            // availability-dependent properties are re-raised.
            Executers.InUiSync(UpdateHardDriveScanSettings);
            RaisePropertyChanged(nameof(IsHardDriveScanAvailable));
            RaisePropertyChanged(nameof(IsHardDriveScanEnabled));
        }

        private void OnPerformanceSettingsFeatureStateChanged(object sender, EventArgs e)
        { 
            RaisePropertyChanged(nameof(IsWeakSettingsAvailable));
        }

        private void UpdateHardDriveScanSettings()
        {
            // Detaches from the previously watched object before replacing it, so a stale object
            // cannot keep raising IsHardDriveScanEnabled. When the option is None, Do runs
            // nothing.
            _hardDriveScanSettings.Do(settings => settings.Changed -= OnHardDriveSettingsChanged);

            // Watches HardDriveScannerSettings only while scanning is available; otherwise the
            // field becomes None.
            _hardDriveScanSettings = IsHardDriveScanAvailable
                ? Option.Some(_settingsManager.HardDriveScannerSettings)
                : Option.None<HardDriveMonitorScanSettings>();

            _hardDriveScanSettings.Do(settings => settings.Changed += OnHardDriveSettingsChanged);
        }

        private void UpdateDeviceGuardCompatibilitySettingVisibility()
        {
            // Filled through the ref argument. It is only used if the call reports success.
            DeviceGuardCompatibilityState deviceGuardCompatibilityState = default;

            // Visible only when the query succeeds and the state is neither NotSupported nor
            // Unknown. For example, a failed query hides the option whatever the state holds.
            IsUseDeviceGuardCompatibilityVisible = _deviceGuardCompatibilityStateProvider
                                                       .GetDeviceGuardCompatibilityState(ref deviceGuardCompatibilityState) && 
                                                   deviceGuardCompatibilityState.NotIn(DeviceGuardCompatibilityState.NotSupported, DeviceGuardCompatibilityState.Unknown);
        }

        /// <summary>
        /// Changes to the hard drive scanner settings object only re-raise the switch value.
        /// </summary>
        private void OnHardDriveSettingsChanged(object sender, EventArgs args)
        {
            RaisePropertyChanged(nameof(IsHardDriveScanEnabled));
        }

        /// <summary>
        /// propertyName defaults to the calling property's name through CallerMemberName. This is
        /// why the setters call it without arguments.
        /// </summary>
        private void RefreshCommitState([CallerMemberName] string propertyName = null)
        {
            RaisePropertyChanged(propertyName);
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        /// <summary>
        /// A replacement of the whole Settings value, such as after a commit or discard, can touch
        /// any bound property, so all of them are re-raised.
        /// </summary>
        private void OnApplicationSettingsValueChanged(Settings newValue, Settings __)
        {
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Raised when the transaction is configured through ChangeModel, and refreshes only the
        /// pending-changes flag.
        /// </summary>
        private void OnApplicationSettingsConfigured()
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        private void OnApplicationSettingsMonitorChanged(object sender, EventArgs eventArgs)
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        private void OnApplicationSettingsMonitorHasChangesChanged(object sender, EventArgs eventArgs)
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        /// <summary>
        /// The new state is not used. The property is re-raised so that bindings read it again
        /// through its getter.
        /// </summary>
        private void OnWeakSettingsAutoDetectionStateChanged(bool state) {
            RaisePropertyChanged(nameof(IsWeakSettingScanEnabled));
        }

        private readonly IPlatformSettingsManager _settingsManager;
        private readonly IProductFeature _hardDriveFeatureOpt;
        private readonly IProductFeature _weakSettingsFeatureOpt;
        private readonly ICompatibilityLayerSettings<Settings> _applicationSettingsMonitor;
        private readonly ICommitableConfigurableValue<Settings> _applicationSettings;
        private readonly ISettingsApplier _settingsApplier;
        private readonly OptionalService<WeakSettingsAutoDetectionStateEventsSubscription> _weakSettingsAutoDetectionStateEvents;
        private readonly IDeviceGuardCompatibilityState _deviceGuardCompatibilityStateProvider;
        /// <summary>
        /// Starts as None; the constructor's call to UpdateHardDriveScanSettings sets it from the
        /// current availability.
        /// </summary>
        private Option<HardDriveMonitorScanSettings> _hardDriveScanSettings = Option<HardDriveMonitorScanSettings>.None;
    }
}
