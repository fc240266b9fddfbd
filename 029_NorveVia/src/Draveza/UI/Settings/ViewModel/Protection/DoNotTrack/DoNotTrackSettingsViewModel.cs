/*
 * Backs the Do Not Track settings page, which keeps state in two layers. The DoNotTrackSettings
 * controller holds the Enabled switch directly, while a commitable transaction opened on it holds
 * the bound options. Bind maps each view property to a TaskSettings member, and edits flow through
 * ChangeModel into _settings.Configure. HasUncommitedChanges is true when either layer has
 * changes. Commit commits the transaction and then applies the controller through an aggregate
 * builder, while Discard reverts both layers. Events from the controller and the transaction are
 * turned back into property-change notifications.
 */
using System;
using System.Windows.Input;
using System.Linq.Expressions;
using NorveVia.Kis.UI.MainWindow.MainWindowTools;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.Service;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Interactivity;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using static NorveVia.UI.Framework.Guards.Guard;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack
{
    public sealed class DoNotTrackSettingsViewModel : BindableViewModel<TaskSettings>, ICommitableSettingsViewModel, IMainWindowVisualStateAware
    {
        private readonly ICommitableConfigurableValue<TaskSettings> _settings;
        private readonly DoNotTrackSettings _settingsController;
        private readonly ISettingsApplier _settingsApplier;

        public DoNotTrackSettingsViewModel(
            ISettingsManager settingsManager,
            IDoNotTrackViewLauncher viewLauncher,
            ProductUrlProvider productUrlProvider,
            ISettingsApplier settingsApplier,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory,
            ValidatorsFactory validatorsFactory) : base("PrivacyProtection")
        {
            ArgumentIsNotNull(viewLauncher);
            ArgumentIsNotNull(productUrlProvider);
            ArgumentIsNotNull(licenseWarningViewModelFactory);
            ArgumentIsNotNull(settingsApplier);
            var urlValidator = EnsureArgumentIsNotNull(validatorsFactory).Url();

            LicenseWarningViewModel = licenseWarningViewModelFactory.Create(Platform.UI.Shell.Services.FeatureId.KL_Acty_Esuite_D03_M01);
            _settingsController = settingsManager.DoNotTrackSettings;
            _settingsController.IsBulkApply = true;
            _settingsApplier = settingsApplier;
            _settingsController.Changed += OnSettingsChanged;
            // The transaction starts after the controller's Changed handler is attached; Model and
            // every bound getter read its Value, not the controller's committed state.
            _settings = _settingsController.BeginCommitableTransaction();
            _settings.ValueChanged += OnConfigurableSettingsChanged;
            // Every Configure call raises Configured, which refreshes HasUncommitedChanges.
            _settings.Configured += RaiseHasUncommitedChanges;

            // Each click opens a fresh transaction from this page's transaction rather than from
            // the controller.
            ShowAdvancedSettings = new DelegateCommand(() => viewLauncher.ShowDoNotTrackAdvancedSettings(_settings.BeginCommitableTransaction(), this));
            ShowPartnersSites = new DelegateCommand(() => viewLauncher.ShowDoNotTrackSites(SiteType.Partner, this));
            ShowIncompatibleSites = new DelegateCommand(() => viewLauncher.ShowDoNotTrackSites(SiteType.Incompatible, this));
            // Learn More can only run when the help URL validates to UrlValidationError.Ok. The
            // URL is fetched again for every check and every launch.
            LearnMoreCommand = new NavigateExternalCommand(
                () => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.HelpURLSettingsDoNotTrack()),
                () => urlValidator.Validate(productUrlProvider.HelpURLSettingsDoNotTrack()) == UrlValidationError.Ok);

            // Each call pairs a view property name with the TaskSettings member it reads;
            // IsMonitoringOnly binds to Mode and converts it in its own getter and setter.
            Bind(nameof(ShouldAddDntHeader), s => s.AddDntHttpHeader);
            Bind(nameof(ExcludePartnerSites), s => s.ExcludePartnerSites);
            Bind(nameof(ExcludeIncompatibleSites), s => s.ExcludeIncompatibleSites);
            Bind(nameof(IsMonitoringOnly), s => s.Mode);
        }

        public bool ShouldAddDntHeader
        {
            get => GetValue<bool>(nameof(ShouldAddDntHeader));
            set => SetValue(nameof(ShouldAddDntHeader), value);
        }

        public bool ExcludePartnerSites
        {
            get => GetValue<bool>(nameof(ExcludePartnerSites));
            set => SetValue(nameof(ExcludePartnerSites), value);
        }

        public bool ExcludeIncompatibleSites
        {
            get => GetValue<bool>(nameof(ExcludeIncompatibleSites));
            set => SetValue(nameof(ExcludeIncompatibleSites), value);
        }

        public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

        public bool IsEnabled
        {
            get => _settingsController.Enabled;
            set
            {
                // Assigning the current value returns early, so nothing is traced or raised.
                // Enabled is written straight to the controller, not through the transaction, so
                // it shows up only in the controller's HasChanges.
                if (_settingsController.Enabled == value)
                    return;
                Tracer.TraceInformation(
                    $"Dnt Settings: IsEnabled = {_settingsController.Enabled} -> {value}");
                _settingsController.Enabled = value;
                RaisePropertyChanged(nameof(IsEnabled));
                RaisePropertyChanged(nameof(HasUncommitedChanges));
            }
        }

        public bool IsMonitoringOnly
        {
            // Any Mode other than Monitoring reads as false.
            get => GetValue<Mode>(nameof(IsMonitoringOnly)) == Mode.Monitoring;
            set
            {
                // True stores Monitoring and false stores Both; both traces run only when SetValue
                // returns true, and the logged old value is taken to be the opposite of the new
                // one.
                if (SetValue(nameof(IsMonitoringOnly), value ? Mode.Monitoring : Mode.Both))
                {
                    Tracer.TraceDebug($"Dnt Settings: IsMonitoringOnly change stack:\n {Environment.StackTrace}");
                    Tracer.TraceInformation($"Dnt Settings: IsMonitoringOnly = {!value} -> {value}");
                }
            }
        }

        public ICommand ShowAdvancedSettings { get; private set; }

        public ICommand ShowPartnersSites { get; private set; }

        public ICommand ShowIncompatibleSites { get; private set; }

        public ICommand LearnMoreCommand { get; private set; }

        public bool HasUncommitedChanges
        {
            get
            {
                Tracer.TraceInformation($"Dnt Settings: Has Uncommited Changes = settings has changes [{_settings.HasChanges}] " +
                                        $"| settingsController has changes [{_settingsController.HasChanges}] " +
                                        $"| settingsController enabled [{_settingsController.Enabled}] != IsEnabled");
                // An Enabled flip is caught by the controller's HasChanges, and option edits by
                // the transaction's HasChanges.
                return _settings.HasChanges || _settingsController.HasChanges;
            }
        }

        public bool SaveInProgress => _settingsController.SaveInProgress;

        public uint Revision => _settingsController.Revision;

        public void Commit()
        {
            // The transaction is committed before the controller is handed to the applier, because
            // the bound options live in the transaction opened on that controller.
            _settings.Commit();

            _settingsApplier.MakeAggregateBuilder()
                .AddSettings(_settingsController)
                .OnSettingsCancelled(Discard)
                .Build()
                .ApplySettings();

            RaiseAllPropertiesChanged();
        }

        public void Discard()
        {
            // Both layers are reset: the transaction drops option edits and the controller reverts
            // its own changes, including Enabled.
            _settings.Discard();
            _settingsController.RevertChanges();
            RaiseAllPropertiesChanged();
        }

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            return new MainWindowVisualStateConfiguration(MainWindowVisualState.Settings_PrivacyProtection_DoNotTrack, this);
        }

        protected override TaskSettings Model => _settings.Value;

        protected override void ChangeModel(Action<TaskSettings> change)
        {
            // Every SetValue on a bound property ends here; the edit goes into the transaction and
            // is not yet applied.
            _settings.Configure(change);
        }

        /// <summary>
        /// The controller's Changed event refreshes only IsEnabled, the one property read straight
        /// from the controller.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsEnabled));
        }

        private void OnConfigurableSettingsChanged(TaskSettings arg1, TaskSettings arg2)
        {
            // InUiAsync queues the full refresh for the UI instead of raising notifications inline
            // in the event handler.
            InUiAsync(RaiseAllPropertiesChanged);
        }

        private void RaiseHasUncommitedChanges()
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }
    }
}
