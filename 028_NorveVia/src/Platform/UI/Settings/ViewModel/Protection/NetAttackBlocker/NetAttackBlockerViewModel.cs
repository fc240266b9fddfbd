/*
 * Backs the network attack blocker settings page. Its toggles, ban timeout, MAC spoofing mode and
 * port-scan/DoS blocking are bound to fields of the network threat protection settings taken from
 * the platform settings manager. Reads come from Model, and writes go through ChangeModel to the
 * controller's Apply. Nothing is kept until Commit calls ApplyChanges; Discard reverts pending
 * edits. Controller events re-raise property notifications so the page follows changes made
 * elsewhere.
 */
using System.Linq.Expressions;
using System.Windows.Input;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.Network;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.NetAttackBlocker {
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.Settings;

    public sealed class NetAttackBlockerViewModel
        : LockedPolicyBindableViewModel<Settings>, IDefferedChangesViewModel, ICommitableViewModel {
        /// <summary>
        /// The single source for every bound value; it holds pending edits until ApplyChanges or
        /// RevertChanges is called.
        /// </summary>
        private readonly ICompatibilityLayerSettings<Settings> _settingsController;

        public NetAttackBlockerViewModel(
            ProductType productType,
            IPlatformSettingsManager settingsManager,
            INetworkSettingsViewLauncher viewLauncher,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory) {
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(viewLauncher);
            Guard.ArgumentIsNotNull(licenseWarningViewModelFactory);
            LicenseWarningViewModel =
                licenseWarningViewModelFactory.Create(FeatureId.FirewallId);
            _settingsController = settingsManager.NetworkThreatProtectionSettings;
            // Any settings change re-raises every property, since Model fetches the controller's
            // settings anew.
            _settingsController.Changed += (_, __) => RaiseAllPropertiesChanged();
            _settingsController.HasChangesChanged += (_, __) => RaisePropertyChanged(nameof(HasUncommitedChanges));

            ProductType = productType;
            // MAC spoofing options are offered only for the KES product type.
            IsMacSpooffingAvailable = productType == ProductType.KES;

            // The exclusions page gets its own commitable transaction on the same controller,
            // along with this view model.
            ShowNetAttackBlockerExclusionSettingsCommand = new DelegateCommand(
                () => viewLauncher.ShowNetworkAttackBlockerExclusionsSettings(
                    _settingsController.BeginCommitableTransaction(), this));

            // The property names passed here are the keys that GetValue and SetValue use in the
            // properties below.
            Bind(nameof(IsEnabled), s => s.Enabled.Value);
            Bind(nameof(EnableBan), s => s.EnableBan.Value);
            Bind(nameof(BanTimeout), s => s.BanTimeout.Value);
            Bind(nameof(MacSpoofingProtectionMode), s => s.MacSpoofingProtectionMode.Value);
            Bind(nameof(NotifyOnly), s => s.NotifyOnly.Value);
            BindLockedCheck(nameof(BlockPortscanAndDos), s => s.AttackFilters);
            BindLockedCheck(nameof(EnableMacSpooffingProtection), s => s.MacSpoofingProtectionMode);
        }

        /// <summary>
        /// A constant false, so notify-only is not offered whatever the NotifyOnly setting holds.
        /// </summary>
        public bool IsNotifyOnlyAvailable => false;

        public ICommand ShowNetAttackBlockerExclusionSettingsCommand { get; }

        public bool IsEnabled {
            get => GetValue<bool>(nameof(IsEnabled));
            set => SetValue(nameof(IsEnabled), value);
        }

        public bool NotifyOnly {
            get => GetValue<bool>(nameof(NotifyOnly));
            set => SetValue(nameof(NotifyOnly), value);
        }

        /// <summary>
        /// Not bound. Reads and writes go straight to the controller's settings through the helper
        /// methods at the end of the class.
        /// </summary>
        public bool BlockPortscanAndDos {
            get => GetBlockPortscanAndDos();
            set => SetBlockPortscanAndDos(value);
        }

        public bool EnableBan {
            get => GetValue<bool>(nameof(EnableBan));
            set => SetValue(nameof(EnableBan), value);
        }

        public uint BanTimeout {
            get => GetValue<uint>(nameof(BanTimeout));
            set => SetValue(nameof(BanTimeout), value);
        }

        public bool IsMacSpooffingAvailable { get; }

        public ProductType ProductType { get; }

        /// <summary>
        /// Derived from MacSpoofingProtectionMode: any mode other than NoProtection reads as true.
        /// Setting true always selects EnabledWithExclusions, so any other enabled mode is lost
        /// when the box is cleared and checked again.
        /// </summary>
        public bool EnableMacSpooffingProtection {
            get => MacSpoofingProtectionMode != ProtectionMode.NoProtection;
            set => MacSpoofingProtectionMode = value ?
                ProtectionMode.EnabledWithExclusions :
                ProtectionMode.NoProtection;
        }

        /// <summary>
        /// Editable unless the mode is marked mandatory.
        /// </summary>
        public bool CanChangeMacSpoofingProtectionMode => !Model.MacSpoofingProtectionMode.Mandatory;

        public ProtectionMode MacSpoofingProtectionMode {
            get => GetValue<ProtectionMode>(nameof(MacSpoofingProtectionMode));
            set {
                // The derived checkbox is notified only when SetValue reports an actual change.
                if (SetValue(nameof(MacSpoofingProtectionMode), value)) {
                    RaisePropertyChanged(nameof(EnableMacSpooffingProtection));
                }
            }
        }

        public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

        public bool HasUncommitedChanges => _settingsController.HasChanges;

        public bool SaveInProgress => _settingsController.SaveInProgress;

        protected override Settings Model => _settingsController.GetSettings();

        protected override void ChangeModel(System.Action<Settings> change)
            => _settingsController.Apply(change);

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
            => new MainWindowVisualStateConfiguration(MainWindowVisualState.Setup, this);

        /// <summary>
        /// The notification is raised here explicitly after applying, in addition to any
        /// HasChangesChanged event.
        /// </summary>
        public void Commit() {
            _settingsController.ApplyChanges();
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        public void Discard() {
            _settingsController.RevertChanges();
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        private bool GetBlockPortscanAndDos() {
            return _settingsController.GetSettings().GetBlockPortscanAndDos();
        }

        /// <summary>
        /// Writes through Apply, the same path that ChangeModel uses for bound properties.
        /// </summary>
        private void SetBlockPortscanAndDos(bool isBlocked) {
            _settingsController.Apply(
                settings => settings.SetBlockPortscanAndDos(isBlocked));
        }
    }
}
