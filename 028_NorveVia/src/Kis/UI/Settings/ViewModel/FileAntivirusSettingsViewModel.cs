using System;
using System.Collections.Generic;
using System.Windows.Input;

using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus;
using NorveVia.Kis.UI.Settings.ViewModel.Common;

using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.UI.Shell.Services;
using Prism.Regions;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;

    public sealed class FileAntivirusSettingsViewModel : SettingsWithEnabledAndLevelViewModel<Settings>, ICommitableSettingsViewModel, IDefferedChangesViewModel, ICommitableViewModel, IMainWindowVisualStateAware, INavigationAware
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Settings");

        public FileAntivirusSettingsViewModel(IPlatformSettingsManager settingsManager, Func<ISettings<Settings>, IDefferedChangesViewModel, FileAntivirusAdvancedSettingsViewModel> advancedSettingsViewModelFactory, ProductType productType, LicenseWarningViewModelFactory licenseWarningViewModelFactory)
            : base(Guard.EnsureArgumentIsNotNull(settingsManager).FileAvSettings)
        {
            Guard.ArgumentIsNotNull(advancedSettingsViewModelFactory);
            Guard.ArgumentIsNotNull(licenseWarningViewModelFactory);

            this.ProductType = productType;
            this.LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.FileAntivirus);

            // The base class keeps the settings only as the general settings type, so this cast
            // assumes that FileAvSettings also implements ICompatibilityLayerSettings; if it does
            // not, construction fails with InvalidCastException.
            _fileAvSettingsController = (ICompatibilityLayerSettings<Settings>)this.SettingsWithEnabledAndLevel;
            _fileAvSettingsController.Changed += OnFileAvSettingsChanged;

            // Forwards the controller's dirty-state changes so bindings on HasUncommitedChanges
            // stay current.
            _fileAvSettingsController.HasChangesChanged += (_, _) => RaisePropertyChanged(nameof(HasUncommitedChanges));

            this.ThreatDetectionActionViewModel = new ThreatDetectionActionViewModel<Settings>(
                this.SettingsWithEnabledAndLevel,
                settingsManager.ApplicationSettings,
                new ThreatDetectionActionTypesProvider(
                    ThreatDetectionActionType.PromptForAction,
                    ThreatDetectionActionType.SelectActionAutomatically,
                    new[] {
                        ThreatDetectionActionType.Block,
                        ThreatDetectionActionType.Disinfect,
                        ThreatDetectionActionType.DisinfectDeleteIfFailes,
                        ThreatDetectionActionType.Delete
                    }
                ),
                new ThreatDetectionActionTypeOasAccessors(this.SettingsWithEnabledAndLevel),
                productType);

            this.RestoreDefaults = new DelegateCommand(() => _fileAvSettingsController.ResetSettingsToDefault());
            // The advanced page shares this controller and gets this page as its deferred-changes
            // owner, so its edits are applied and reverted by Commit and Discard here.
            this.FileAvAdvancedSettingsViewModel = advancedSettingsViewModelFactory(_fileAvSettingsController, this);

            // Computes the lock state once up front, because OnSettingsChanged runs only after the
            // controller first raises Changed.
            UpdateLockedProperties();
        }

        /// <summary>
        /// Notify-only is never offered; the action list above does not include it.
        /// </summary>
        public bool IsNotifyOnlyAvailable => false;

        public ICommand RestoreDefaults { get; }

        public bool CanChangeThreatDetectionAction { get; private set; }

        public bool CanChangeLevel { get; private set; }

        public ProductType ProductType
        {
            get;
            set;
        }

        public ThreatDetectionActionViewModel<Settings> ThreatDetectionActionViewModel { get; }

        public FileAntivirusAdvancedSettingsViewModel FileAvAdvancedSettingsViewModel { get; }

        public bool HasUncommitedChanges => _fileAvSettingsController.HasChanges;

        public bool SaveInProgress => _fileAvSettingsController.SaveInProgress;

        public ThreatDetectionActionType OnThreatDetectionAction
        {
            get { return ThreatDetectionActionViewModel.ThreatDetectionActionType; }
            set { ThreatDetectionActionViewModel.ThreatDetectionActionType = value; }
        }

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState() => new MainWindowVisualStateConfiguration(MainWindowVisualState.Protection, this, default(MainWindowVisualType));

        public LicenseWarningViewModelBase LicenseWarningViewModel
        {
            get;
        }

        #region NavigationAware

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            // Paired with Deactivate in OnNavigatedFrom.
            ThreatDetectionActionViewModel.Activate();
        }

        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext)
        {
            // The existing instance is always reused for navigation to this page.
            return true;
        }

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
            ThreatDetectionActionViewModel.Deactivate();
        }

        #endregion

        public void Commit()
        {
            _fileAvSettingsController.ApplyChanges();
            // Raised here as well as from HasChangesChanged.
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        public void Discard()
        {
            _fileAvSettingsController.RevertChanges();
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        protected override void OnSettingsChanged()
        {
            base.OnSettingsChanged();

            UpdateLockedProperties();
        }

        /// <summary>
        /// Besides filling the list, this refreshes both capability flags and raises their change
        /// notifications.
        /// </summary>
        protected override void CollectLockedProperties(List<string> lockedProperties)
        {
            if (Settings.Enabled.Mandatory)
            {
                lockedProperties.Add(nameof(IsEnabled));
            }

            CanChangeThreatDetectionAction = !Settings.ScanAction.Mandatory;
            // The level can change only when neither the enabled state nor the scan action is
            // fixed by policy.
            CanChangeLevel = !Settings.Enabled.Mandatory && !Settings.ScanAction.Mandatory;

            RaisePropertyChanged(nameof(CanChangeThreatDetectionAction));
            RaisePropertyChanged(nameof(CanChangeLevel));
        }

        private readonly ICompatibilityLayerSettings<Settings> _fileAvSettingsController;

        /// <summary>
        /// Changed may be raised off the UI thread, so the lock recalculation and property
        /// notifications are marshalled onto it first.
        /// </summary>
        private void OnFileAvSettingsChanged(object sender, EventArgs e) => InUiAsync(OnSettingsChanged);
    }
}
