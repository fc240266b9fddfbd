/*
 * Backs the Mail Anti-Virus settings page. It opens one commitable transaction on the mail
 * settings held by the settings manager, and the page, the threat detection action model and the
 * advanced settings model all edit that same transaction. Bound properties read Model, which is
 * the transaction's current value, and writes go through ChangeModel into Configure. Commit
 * commits the transaction, then applies the monitor's settings through an aggregate applier that
 * calls Discard if the apply is cancelled. Discard drops the transaction's edits and reverts the
 * monitor. Activate subscribes handlers that refresh HasUncommitedChanges or every property, and
 * Deactivate removes the same handlers.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;

using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;


namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.Settings;
    /// <summary>
    /// The Mail Anti-Virus settings page view model.
    /// </summary>
    public sealed class MailAvSettingsViewModel : LockedPolicyBindableViewModel<Settings>, ICommitableSettingsViewModel,
        IMainWindowVisualStateAware, IActivationAware
    {
        private readonly ISettingsApplier _settingsApplier;
        /// <summary>
        /// Source of the transaction, and also holds the security level, default reset, change
        /// revert and save-in-progress state.
        /// </summary>
        private readonly ICompatibilityLayerSettings<Settings> _settingsMonitor;
        /// <summary>
        /// Opened once in the constructor and shared with the child view models, so edits made in
        /// any of them land in one place.
        /// </summary>
        private readonly ICommitableConfigurableValue<Settings> _settings;

        /// <summary>
        /// Initializes a new instance of the <see cref="MailAvSettingsViewModel"/> class.
        /// </summary>
        /// <param name="productType">The current product type.</param>
        /// <param name="settingsApplier">The <see cref="ISettingsApplier"/> service.</param>
        /// <param name="settingsManager">The <see cref="IPlatformSettingsManager"/> service.</param>
        /// <param name="advancedSettingsViewModelFactory">The factory instance to create the
        /// <see cref="MailAvAdvancedSettingsViewModel"/> settings view model.</param>
        /// <param name="licenseWarningViewModelFactory">The factory instance to create
        /// <see cref="LicenseWarningViewModelBase"/> instances.</param>
        public MailAvSettingsViewModel(
            ProductType productType,
            ISettingsApplier settingsApplier,
            IPlatformSettingsManager settingsManager,
            Func<IConfigurableValue<Settings>, IDefferedChangesViewModel, ISettings<Settings>, MailAvAdvancedSettingsViewModel> advancedSettingsViewModelFactory,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory)
        {
            Guard.ArgumentIsNotNull(settingsApplier, nameof(settingsApplier));
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(advancedSettingsViewModelFactory, nameof(advancedSettingsViewModelFactory));
            Guard.ArgumentIsNotNull(licenseWarningViewModelFactory, nameof(licenseWarningViewModelFactory));

            // Created first and independently of the settings; it depends only on the mail
            // antivirus feature id.
            LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.MailAntivirus);

            ProductType = productType;

            _settingsApplier = settingsApplier;
            _settingsMonitor = settingsManager.MailAntivirusSettings;
            // Must be opened before the child models below, because each of them receives it.
            _settings = _settingsMonitor.BeginCommitableTransaction();

            // False only for the VideoSurveillance product type; every other product type has
            // interactive mode.
            HasInteractiveMode = productType != ProductType.VideoSurveillance;

            // Offers prompt and automatic as the two mode-dependent choices, plus three fixed
            // actions. The mail accessors translate each choice into the settings' DetectBehavior
            // and ScanAction.
            ThreatDetectionActionViewModel = new ThreatDetectionActionViewModel2<Settings>(
                _settings,
                settingsManager,
                new ThreatDetectionActionTypesProvider(
                    ThreatDetectionActionType.PromptForAction,
                    ThreatDetectionActionType.SelectActionAutomatically,
                    new[]
                    {
                        ThreatDetectionActionType.DisinfectDeleteIfFailes,
                        ThreatDetectionActionType.DisinfectBlockIfFailes,
                        ThreatDetectionActionType.Block,
                    }),
                new ThreatDetectionActionTypeMailAvAccessors(_settings));

            // Activated once here, separately from this page's own Activate and Deactivate.
            ThreatDetectionActionViewModel.Activate();

            // Drops pending transaction edits first, then asks the monitor to reset to defaults,
            // so stale edits are not kept on top of the defaults.
            RestoreDefaults = new DelegateCommand(() =>
            {
                _settings.Discard();
                _settingsMonitor.ResetSettingsToDefault();
            });

            // Goes through the property setter, so nothing changes and no notification is raised
            // if the level is already Recommended.
            SetDefaultSettingsSecurityLevelCommand = new DelegateCommand(
                () => SettingsSecurityLevel = SettingsSecurityLevel.Recommended);


            // The page passes itself as the deferred-changes view model, and passes the same
            // transaction and monitor it uses.
            MailAvAdvancedSettingsViewModel = advancedSettingsViewModelFactory(_settings, this, _settingsMonitor);

            // IsEnabled reads and writes Enabled.Value. The next two bindings tie the action and
            // security level properties to ScanAction and HeuristicLevel through the base class's
            // locked check.
            Bind(nameof(IsEnabled), s => s.Enabled.Value);
            BindLockedCheck(nameof(ThreatDetectionActionType), s => s.ScanAction);
            BindLockedCheck(nameof(SettingsSecurityLevel), s => s.HeuristicLevel);
        }

        public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

        /// <summary>
        /// Always false on this page.
        /// </summary>
        public bool IsNotifyOnlyAvailable => false;

        /// <summary>
        /// Controls whether the operating mode can be set, in case if any method of threat
        /// detection action settings are not mandatory.
        /// </summary>
        /// <see cref="HasInteractiveMode"/>
        public bool CanSetOperatingMode => CanChangeThreatDetectionAction || !Model.HeuristicLevel.Mandatory;

        public bool NotifyOnly { get; set; }

        public ProductType ProductType { get; set; }

        public bool HasInteractiveMode { get; }

        /// <summary>
        /// Gets or sets value indicating whether Mail Anti-Virus enabled.
        /// </summary>
        public bool IsEnabled
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }
        
        /// <summary>
        /// Not part of the transaction. It reads and writes the monitor's CurrentLevel directly,
        /// and raises a change only when the new value differs.
        /// </summary>
        public SettingsSecurityLevel SettingsSecurityLevel
        {
            get => _settingsMonitor.CurrentLevel;
            set
            {
                if (_settingsMonitor.CurrentLevel == value)
                    return;

                _settingsMonitor.CurrentLevel = value;
                RaisePropertyChanged(nameof(SettingsSecurityLevel));
            }
        }

        /// <summary>
        /// True if either side has pending edits. For example, a security level change made only on
        /// the monitor still counts.
        /// </summary>
        public bool HasUncommitedChanges => _settings.HasChanges || _settingsMonitor.HasChanges;

        public bool SaveInProgress => _settingsMonitor.SaveInProgress;

        public ICommand SetDefaultSettingsSecurityLevelCommand { get; }

        public ICommand RestoreDefaults { get; }

        
        /// <summary>
        /// False when the policy marks ScanAction as mandatory. CanSetOperatingMode uses this
        /// value.
        /// </summary>
        public bool CanChangeThreatDetectionAction => !Model.ScanAction.Mandatory;

        public ThreatDetectionActionViewModel2<Settings> ThreatDetectionActionViewModel { get; }

        public MailAvAdvancedSettingsViewModel MailAvAdvancedSettingsViewModel { get; }

        /// <summary>
        /// Stored in the child view model. This page only forwards the value in both directions.
        /// </summary>
        public ThreatDetectionActionType ThreatDetectionActionType
        {
            get => ThreatDetectionActionViewModel.ThreatDetectionActionType;
            set => ThreatDetectionActionViewModel.ThreatDetectionActionType = value;
        }

        #region IMainWindowVisualStateAware
        /// <summary>
        /// Asks the main window for the simple settings layout, with this page as its content.
        /// </summary>
        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            return new MainWindowVisualStateConfiguration(MainWindowVisualState.SimpleSettingsView, this);
        }
        #endregion

        #region IActivationAware
        public void Activate()
        {
            // Monitor events refresh only HasUncommitedChanges, while a value replacement on the
            // transaction refreshes every property.
            _settingsMonitor.Changed += OnSettingsMonitorChanged;
            _settingsMonitor.HasChangesChanged += OnSettingsMonitorHasChangesChanged;
            _settings.ValueChanged += OnSettingsValueChanged;
            _settings.Configured += OnSettingsConfigured;
        }

        public void Deactivate()
        {
            // Removes exactly the handlers that Activate added; calling Activate twice without
            // Deactivate in between subscribes each handler twice.
            _settingsMonitor.Changed -= OnSettingsMonitorChanged;
            _settingsMonitor.HasChangesChanged -= OnSettingsMonitorHasChangesChanged;
            _settings.ValueChanged -= OnSettingsValueChanged;
            _settings.Configured -= OnSettingsConfigured;
        }
        #endregion


        #region ICommitableSettingsViewModel
        public void Commit()
        {
            Tracer.TraceInformation("Apply mail antivirus settings changes");
            // Committed before the apply step below, which works from the monitor.
            _settings.Commit();

            // If the aggregate apply is cancelled, Discard reverts both the transaction and the
            // monitor.
            _settingsApplier.MakeAggregateBuilder()
                .AddSettings(_settingsMonitor)
                .OnSettingsCancelled(Discard)
                .Build()
                .ApplySettings();

            // Refreshes every binding, since a commit can change any value shown on the page.
            RaiseAllPropertiesChanged();
        }

        public void Discard()
        {
            Tracer.TraceInformation("Revert mail antivirus settings changes");
            // Transaction edits are dropped first, then the monitor's own changes are reverted.
            _settings.Discard();
            _settingsMonitor.RevertChanges();
            RaiseAllPropertiesChanged();
        }
        #endregion

        #region Internal members
        /// <summary>
        /// The transaction's current value, which includes uncommitted edits.
        /// </summary>
        protected override Settings Model => _settings.Value;

        /// <summary>
        /// Every base-class write goes through the transaction, so it can still be committed or
        /// discarded.
        /// </summary>
        protected override void ChangeModel(Action<Settings> change) => _settings.Configure(change);
        #endregion

        #region Private methods

        private void OnSettingsMonitorChanged(object sender, EventArgs e) => RaisePropertyChanged(nameof(HasUncommitedChanges));

        private void OnSettingsMonitorHasChangesChanged(object sender, EventArgs e) => RaisePropertyChanged(nameof(HasUncommitedChanges));

        /// <summary>
        /// Both the old and new values are ignored; any replacement refreshes every property.
        /// </summary>
        private void OnSettingsValueChanged(Settings oldSettings, Settings newSettings)
        {
            RaiseAllPropertiesChanged();
        }

        private void OnSettingsConfigured()
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }
        #endregion
    }
}
