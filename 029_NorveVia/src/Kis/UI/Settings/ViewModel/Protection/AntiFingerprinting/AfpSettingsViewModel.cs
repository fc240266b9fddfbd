/*
 * Backs the anti-fingerprinting settings page. The enabled flag is read and written directly on
 * the settings controller. Mode and the two site-collection flags are bound to a committable
 * transaction that the constructor opens on that controller. Commit pushes the transaction into
 * the controller and then applies the controller through an aggregate applier, which calls Discard
 * if the apply is cancelled. Events from the controller and the transaction are turned into
 * property-change notifications, so the view and the uncommitted-changes state stay current.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using NorveVia.Kis.UI.AntiFingerprinting.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.Service;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiFingerprint;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiFingerprinting
{
    public sealed class AfpSettingsViewModel : BindableViewModel<AntiFingerprintTaskSettings>, ICommitableSettingsViewModel, IMainWindowVisualStateAware
    {
        public AfpSettingsViewModel(
            ISettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            AntiFingerprintingViewLauncher viewLauncher,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory,
            AfpOpenUrlService afpOpenUrlService)
            : base("AntiFingerprinting")
        {
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(licenseWarningViewModelFactory, null, nameof(licenseWarningViewModelFactory));
            _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier, null, nameof(settingsApplier));
            _afpOpenUrlService = Guard.EnsureArgumentIsNotNull(afpOpenUrlService, null, nameof(afpOpenUrlService));

            _settingsController = settingsManager.AntiFingerprintingSettings;
            _settingsController.IsBulkApply = true;
            _settingsController.Changed += OnSettingsChanged;
            _settingsController.HasChangesChanged += OnSettingsHasChangesChanged;

            // One transaction is opened per view model. Bound edits stay pending in it until
            // Commit or Discard.
            _transaction = _settingsController.BeginCommitableTransaction();
            _transaction.ValueChanged += OnTransactionValueChanged;
            _transaction.Configured += OnTransactionConfigured;

            LicenseWarning = licenseWarningViewModelFactory.Create(FeatureId.AFP_20);
            LearnMore = new NavigateExternalCommand(LearnMoreImpl);
            // The exclusions view gets a nested transaction begun on this page's transaction, not
            // on the controller. Its edits therefore stay pending here until this page commits.
            ShowExclusions = new DelegateCommand(() => viewLauncher.ShowExclusions(this, _transaction.BeginCommitableTransaction()));
            ShowPartnersSites = new DelegateCommand(() => viewLauncher.ShowSiteList(this, AfpSiteType.Partners));
            ShowIncompatibleSites = new DelegateCommand(() => viewLauncher.ShowSiteList(this, AfpSiteType.Incompatible));

            // Each property name maps to a settings field. The two IsAllowCollection properties
            // are stored in the ExcludePartnerSites and ExcludeIncompatibleSites fields.
            Bind<Mode>(nameof(Mode), s => s.Mode);
            Bind<bool>(nameof(IsAllowCollectionOnPartnersSites), s => s.ExcludePartnerSites);
            Bind<bool>(nameof(IsAllowCollectionOnIncompatibleSites), s => s.ExcludeIncompatibleSites);
        }

        public bool IsEnabled
        {
            get => _settingsController.Enabled;
            set => _settingsController.Enabled = value;
        }

        public Mode Mode
        {
            get => GetValue<Mode>(nameof(Mode));
            set => SetValue(nameof(Mode), value);
        }

        public LicenseWarningViewModelBase LicenseWarning { get; }

        public bool IsAllowCollectionOnPartnersSites
        {
            get => GetValue<bool>(nameof(IsAllowCollectionOnPartnersSites));
            set => SetValue(nameof(IsAllowCollectionOnPartnersSites), value);
        }

        public bool IsAllowCollectionOnIncompatibleSites
        {
            get => GetValue<bool>(nameof(IsAllowCollectionOnIncompatibleSites));
            set => SetValue(nameof(IsAllowCollectionOnIncompatibleSites), value);
        }

        public ICommand LearnMore { get; }

        public ICommand ShowExclusions { get; }

        public ICommand ShowPartnersSites { get; }

        public ICommand ShowIncompatibleSites { get; }

        /// <summary>
        /// IsEnabled writes straight to the controller, so pending changes can sit in either place.
        /// Both are checked.
        /// </summary>
        bool ICommitableViewModel.HasUncommitedChanges => _settingsController.HasChanges || _transaction.HasChanges;

        bool ICommitableViewModel.SaveInProgress => _settingsController.SaveInProgress;

        void ICommitableViewModel.Commit()
        {
            // The transaction is committed first so its values reach the controller before the
            // controller is added to the aggregate apply.
            _transaction.Commit();

            var aggregateTask = _settingsApplier.MakeAggregateBuilder()
                .AddSettings(_settingsController)
                .OnSettingsCancelled(((IDefferedChangesViewModel) this).Discard)
                .Build();
            aggregateTask.ApplySettings();

            // Committed values may differ from what the bindings last read, so every property is
            // refreshed.
            RaiseAllPropertiesChanged();
        }

        void IDefferedChangesViewModel.Discard()
        {
            // The transaction is discarded before the controller is reverted. Then every property
            // is refreshed so the view shows the restored values.
            _transaction.Discard();
            _settingsController.RevertChanges();

            RaiseAllPropertiesChanged();
        }

        MainWindowVisualStateConfiguration IMainWindowVisualStateAware.GetDesiredMainWindowVisualState()
            => new MainWindowVisualStateConfiguration(MainWindowVisualState.AntiFingerprintingSettings, this);

        /// <summary>
        /// Bound values are read from the transaction's current value, not from the saved settings.
        /// </summary>
        protected override AntiFingerprintTaskSettings Model => _transaction.Value;

        /// <summary>
        /// Changes to the model go into the transaction, so they stay uncommitted until Commit.
        /// </summary>
        protected override void ChangeModel(System.Action<AntiFingerprintTaskSettings> change) => _transaction.Configure(change);

        /// <summary>
        /// A controller change can alter the directly bound enabled flag and the pending-changes
        /// state.
        /// </summary>
        private void OnSettingsChanged(object sender, System.EventArgs e)
        {
            RaisePropertyChanged(nameof(IsEnabled));
            RaisePropertyChanged(nameof(ICommitableViewModel.HasUncommitedChanges));
        }

        private void OnSettingsHasChangesChanged(object sender, System.EventArgs args)
        {
            RaisePropertyChanged(nameof(IsEnabled));
            RaisePropertyChanged(nameof(ICommitableViewModel.HasUncommitedChanges));
            RaisePropertyChanged(nameof(ICommitableViewModel.SaveInProgress));
        }

        /// <summary>
        /// The whole settings value was replaced, so any bound property may have changed.
        /// </summary>
        private void OnTransactionValueChanged(AntiFingerprintTaskSettings oldSettings, AntiFingerprintTaskSettings newSettings)
            => RaiseAllPropertiesChanged();

        /// <summary>
        /// A configured transaction may now hold changes, so only the uncommitted-changes flag is
        /// re-raised.
        /// </summary>
        private void OnTransactionConfigured() => RaisePropertyChanged(nameof(ICommitableViewModel.HasUncommitedChanges));

        private void LearnMoreImpl() => _afpOpenUrlService.OpenLearnMoreLink();

        private readonly AfpOpenUrlService _afpOpenUrlService;
        private readonly AntiFingerprintingSettings _settingsController;
        private readonly ISettingsApplier _settingsApplier;
        private readonly ICommitableConfigurableValue<AntiFingerprintTaskSettings> _transaction;
    }
}
