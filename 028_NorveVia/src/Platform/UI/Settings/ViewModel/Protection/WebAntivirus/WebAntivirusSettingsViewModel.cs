/*
 * Backs the web antivirus settings page: it opens a committable transaction on the web antivirus
 * settings monitor and edits that copy until Commit or Discard. Enabled and ThreatDetectionAction
 * are bound by name through the base class to paths on Model, which is the transaction's value,
 * and writes go back through ChangeModel. The security level is read and written directly on the
 * monitor rather than through the transaction. Activate subscribes to the application settings,
 * the monitor and the transaction, and each event re-raises property changes; Deactivate removes
 * the same handlers. Commit commits the advanced settings and the transaction, then hands the
 * monitor to an aggregate applier that calls Discard if the apply is cancelled.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop;
using ApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using EkaWebAv = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using ISettingsWithLevel = NorveVia.UI.Platform.Services.Settings.ISettingsWithLevel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings>;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    public class WebAntivirusSettingsViewModel : LockedPolicyBindableViewModel<EkaWebAv.Settings>,
        ICommitableSettingsViewModel,
        IMainWindowVisualStateAware,
        IActivationAware,
        IDefferedChangesViewModel
    {
        /// <summary>
        /// Used only in Commit, to build the aggregate apply for the monitor.
        /// </summary>
        private readonly ISettingsApplier _settingsApplier;
        /// <summary>
        /// Holds the security level, HasChanges and SaveInProgress, and is also passed to the
        /// advanced settings factory.
        /// </summary>
        private readonly ICompatibilityLayerSettings<EkaWebAv.Settings> _settingsMonitor;
        /// <summary>
        /// Transaction opened in the constructor; Model returns its Value, so the page shows
        /// uncommitted edits.
        /// </summary>
        private readonly ICommitableConfigurableValue<EkaWebAv.Settings> _settings;
        /// <summary>
        /// Read only to get the interactive mode flag, and watched for changes while the page is
        /// active.
        /// </summary>
        private readonly ICompatibilityLayerSettings<ApplicationSettings.Settings> _applicationSettingsController;

        private bool _isAdvancedSettingsVisible = false;

        /// <summary>
        /// The trace line reads _settings.Value, so the transaction must be opened before it runs.
        /// </summary>
        public WebAntivirusSettingsViewModel(
            IPlatformSettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            Lazy<ProductUrlProvider> productUrlProvider,
            ProductType productType,
            Func<IConfigurableValue<EkaWebAv.Settings>, IDefferedChangesViewModel, ISettings<EkaWebAv.Settings>, WebAntivirusAdvancedSettingsViewModel> advancedSettingsViewModelFactory,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory)
        {
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(settingsApplier);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(advancedSettingsViewModelFactory);
            Guard.ArgumentIsNotNull(licenseWarningViewModelFactory);

            LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.WebAntiVirus);

            _settingsApplier = settingsApplier;

            _settingsMonitor = settingsManager.WebAntivirusSettings;
            // Edits made through this transaction stay local until Commit and are dropped by
            // Discard.
            _settings = _settingsMonitor.BeginCommitableTransaction();

            // Interactive mode is offered for every product type except SecurityCenter.
            HasInteractiveMode = productType != ProductType.SecurityCenter;

            _applicationSettingsController = settingsManager.ApplicationSettings;

            // Goes through the SettingsSecurityLevel setter, so the monitor is updated and every
            // property is re-raised.
            SetDefaultSettingsSecurityLevelCommand = new DelegateCommand(() => SettingsSecurityLevel = SettingsSecurityLevel.StartNode);

            // The URL provider is lazy, so its value is resolved only when the command runs.
            LearnMoreCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(() => productUrlProvider.Value.HelpURLSettingsWebMonitoring()));

            Bind(nameof(Enabled), s => s.Enabled.Value);
            Bind(nameof(ThreatDetectionAction), s => s.ScanAction.Value);

            // The lock state of SettingsSecurityLevel follows the HeuristicLevel setting rather
            // than a property of its own.
            BindLockedCheck(nameof(SettingsSecurityLevel), s => s.HeuristicLevel);

            // IsInteractivityModeOn is still false at this point, because it is first loaded in
            // Activate.
            Tracer.TraceInformation($"WebAv: Enabled = {Enabled}, IsInteractivityModeOn = {IsInteractivityModeOn}, ThreatDetectionAction = {ThreatDetectionAction}, ScanAction = {_settings.Value.ScanAction}");

            // The advanced settings get the same transaction and monitor, with this view model as
            // their IDefferedChangesViewModel.
            AdvancedSettings = advancedSettingsViewModelFactory(_settings, this, _settingsMonitor);
        }

        public bool HasInteractiveMode { get; }

        public bool Enabled
        {
            get => GetValue<bool>(nameof(Enabled));
            set => SetValue(nameof(Enabled), value);
        }

        public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

        /// <summary>
        /// Because the level lives on the monitor, Discard reverts it with RevertChanges rather
        /// than through the transaction.
        /// </summary>
        public SettingsSecurityLevel SettingsSecurityLevel
        {
            get => _settingsMonitor.CurrentLevel;
            set
            {
                if (_settingsMonitor.CurrentLevel == value)
                    return;

                _settingsMonitor.CurrentLevel = value;

                // A new level can change any bound value, so every property is re-raised.
                RaiseAllPropertiesChanged();
            }
        }

        /// <summary>
        /// Set only by ReloadApplicationSettings.
        /// </summary>
        public bool IsInteractivityModeOn { get; private set; }

        public ThreatDetectionActionType ThreatDetectionAction
        {
            // Stored as ScanAction and converted both ways, so AskUser appears as PromptForAction;
            // an unmapped value throws UnexpectedValueException.
            get => Convert(GetValue<ScanAction>(nameof(ThreatDetectionAction)));
            set => SetValue(nameof(ThreatDetectionAction), Convert(value));
        }

        public ICommand SetDefaultSettingsSecurityLevelCommand { get; private set; }

        public ICommand LearnMoreCommand { get; private set; }

        public WebAntivirusAdvancedSettingsViewModel AdvancedSettings { get; }

        /// <summary>
        /// Pure view state: it is not part of the settings, and Commit and Discard leave it alone.
        /// </summary>
        public bool IsAdvancedSettingsVisible
        {
            get { return _isAdvancedSettingsVisible; }
            set
            {
                if (value == _isAdvancedSettingsVisible)
                    return;

                _isAdvancedSettingsVisible = value;
                RaisePropertyChanged(nameof(IsAdvancedSettingsVisible));
            }
        }

        protected override EkaWebAv.Settings Model
            => _settings.Value;

        /// <summary>
        /// True if either the transaction holds edits or the monitor has unsaved changes, such as a
        /// new security level.
        /// </summary>
        public bool HasUncommitedChanges
            => _settings.HasChanges || _settingsMonitor.HasChanges;

        public bool SaveInProgress => _settingsMonitor.SaveInProgress;

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
            => new MainWindowVisualStateConfiguration(desiredVisualState: MainWindowVisualState.TabControl, definer: this, visualType: MainWindowVisualType.ProtectionSettings);

        /// <summary>
        /// Handlers are attached before the reload, so the interactive flag is read fresh each time
        /// the page becomes active.
        /// </summary>
        public void Activate()
        {
            Tracer.TraceInformation("Web antivirus settings activated");

            _applicationSettingsController.Changed += OnApplicationSettingsControllerChanged;
            _applicationSettingsController.HasChangesChanged += OnApplicationSettingsControllerHasChangesChanged;

            _settingsMonitor.Changed += OnSettingsMonitorChanged;
            _settingsMonitor.HasChangesChanged += OnSettingsMonitorHasChangesChanged;

            _settings.ValueChanged += OnSettingsValueChanged;
            _settings.Configured += OnSettingsConfigured;

            AdvancedSettings.Activate();

            ReloadApplicationSettings();

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Removes exactly the handlers Activate added, so the two calls must alternate to keep the
        /// subscriptions balanced.
        /// </summary>
        public void Deactivate()
        {
            Tracer.TraceInformation("Web antivirus settings deactivated");

            _applicationSettingsController.Changed -= OnApplicationSettingsControllerChanged;
            _applicationSettingsController.HasChangesChanged -= OnApplicationSettingsControllerHasChangesChanged;

            _settingsMonitor.Changed -= OnSettingsMonitorChanged;
            _settingsMonitor.HasChangesChanged -= OnSettingsMonitorHasChangesChanged;

            _settings.ValueChanged -= OnSettingsValueChanged;
            _settings.Configured -= OnSettingsConfigured;

            AdvancedSettings.Deactivate();
        }

        /// <summary>
        /// The advanced settings commit first, then the transaction; only after that is the monitor
        /// passed to the applier.
        /// </summary>
        public void Commit()
        {
            Tracer.TraceInformation("Apply web antivirus settings changes");

            AdvancedSettings.Commit();

            _settings.Commit();

            _settingsApplier
                .MakeAggregateBuilder()
                .AddSettings(_settingsMonitor)
                .OnSettingsCancelled(Discard)
                .Build()
                .ApplySettings();

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Both layers are reset: the transaction's edits and the monitor's own changes, such as
        /// the security level.
        /// </summary>
        public void Discard()
        {
            Tracer.TraceInformation("Revert web antivirus settings changes");

            _settings.Discard();
            _settingsMonitor.RevertChanges();

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// The base class routes bound writes here, and Configure records them in the transaction
        /// instead of the live settings.
        /// </summary>
        protected override void ChangeModel(Action<EkaWebAv.Settings> change)
        {
            _settings.Configure(change);
        }

        private void ReloadApplicationSettings()
        {
            IsInteractivityModeOn = _applicationSettingsController.GetSettings().UserInteraction.EnableInteractiveMode.Value;
            RaisePropertyChanged(nameof(IsInteractivityModeOn));
            // ThreatDetectionAction is raised together with the flag, so bindings re-read it on
            // every reload.
            RaisePropertyChanged(nameof(ThreatDetectionAction));
        }

        /// <summary>
        /// Inverse of the static Convert below for the three known actions.
        /// </summary>
        private ThreatDetectionActionType Convert(ScanAction scanAction)
        {
            switch (scanAction)
            {
                case ScanAction.AskUser:
                    return ThreatDetectionActionType.PromptForAction;
                case ScanAction.Block:
                    return ThreatDetectionActionType.Block;
                case ScanAction.Allow:
                    return ThreatDetectionActionType.Allow;
                default:
                    throw new UnexpectedValueException(scanAction);
            }
        }

        private static ScanAction Convert(ThreatDetectionActionType threatDetectionActionType)
        {
            switch (threatDetectionActionType)
            {
                case ThreatDetectionActionType.PromptForAction:
                    return ScanAction.AskUser;
                case ThreatDetectionActionType.Block:
                    return ScanAction.Block;
                case ThreatDetectionActionType.Allow:
                    return ScanAction.Allow;
                default:
                    throw new UnexpectedValueException(threatDetectionActionType);
            }
        }

        /// <summary>
        /// Monitor and transaction events refresh every property, while application settings events
        /// only reload the interactive flag.
        /// </summary>
        private void OnSettingsMonitorChanged(object sender, EventArgs e)
            => RaiseAllPropertiesChanged();

        private void OnSettingsMonitorHasChangesChanged(object sender, EventArgs e)
            => RaiseAllPropertiesChanged();

        private void OnSettingsValueChanged(EkaWebAv.Settings oldSettings, EkaWebAv.Settings newSettings)
            => RaiseAllPropertiesChanged();

        private void OnSettingsConfigured()
            => RaiseAllPropertiesChanged();

        private void OnApplicationSettingsControllerChanged(object _, EventArgs __)
            => ReloadApplicationSettings();

        private void OnApplicationSettingsControllerHasChangesChanged(object _, EventArgs __)
            => ReloadApplicationSettings();
    }
}
