/*
 * Edits the trusted Wi-Fi network list and the access verdict for the Wi-Fi device type, both
 * stored in one shared configurable settings value. The base list class reads items through
 * GetSettingsItemList and writes changes through ApplySettingsItemList, which wraps them in
 * Configure. Editing shows the user a converted WirelessNetworkViewModel copy and writes it back
 * only through the commit callback. A ValueChanged subscription keeps Access in step with outside
 * changes until Back or Save detaches it and completes the navigation confirmation.
 */
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;


namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    public sealed class TrustedWifiNetworksPageViewModel
        : ItemListViewModelBase<WirelessNetworkViewModel, TrustedWirelessNetwork>
    {
        private readonly IConfigurableValue<Settings> _settings;
        private readonly INavigationConfirmation _confirmation;

        public ConfirmationRequest EditItemRequest { get; } = new ConfirmationRequest();

        public TrustedWifiNetworksPageViewModel(BackNavigationService backNavigationService,
                                                IPasswordAllowanceChecker passwordAllowanceChecker,
                                                IConfigurableValue<Settings> settings,
                                                INavigationConfirmation confirmation)
            : base(backNavigationService, passwordAllowanceChecker)
        {
            _settings = settings.EnsureArgumentIsNotNull();
            // The handler stays attached until GoBack or Save removes it.
            SubscribeOnSettingsChanged();
            _confirmation = confirmation.EnsureArgumentIsNotNull();

            ReloadSettings(_settings.Value);

            BackCommand = new DelegateCommand(GoBack);
            SaveCommand = new DelegateCommand(Save);
        }

        public Verdict Access
        {
            // The verdict comes from the first rule whose device type is WiFi in the current
            // settings value.
            get => GetWifiNetwork(_settings.Value).Verdict;
            set
            {
                // Leaving early on an equal value means no Configure call and no change
                // notification.
                if (Access == value)
                {
                    return;
                }

                _settings.Configure(s => GetWifiNetwork(s).Verdict = value);
                RaisePropertyChanged(nameof(Access));
            }
        }

        /// <summary>
        /// WPA is left out of the choices offered. Items already stored with WPA still convert and
        /// save unchanged.
        /// </summary>
        public IEnumerable<WirelessAuthenticationMode> AvailableAuthenticationModes
            => EnumOperations.GetMembers<WirelessAuthenticationMode>().Where(v => v != WirelessAuthenticationMode.WPA);


        public ICommand BackCommand { get; }
        public ICommand SaveCommand { get; }

        protected override bool HasChanges => _settings.HasChanges;

        #region ItemListViewModelBase

        protected override IList<TrustedWirelessNetwork> GetSettingsItemList() =>
            GetTrustedNetworks(_settings.Value);

        protected override void ApplySettingsItemList(System.Action<IList<TrustedWirelessNetwork>> change)
        {
            // The change runs on the list that sits inside the settings instance Configure passes
            // in, so adds and removals go through the configurable value.
            _settings.Configure(settings => change(GetTrustedNetworks(settings)));
        }

        protected override void EditListItem(TrustedWirelessNetwork listItem,
                                             System.Action<TrustedWirelessNetwork> commitCallback)
        {
            commitCallback.ArgumentIsNotNull();
            // A null item means "add". A blank TrustedWirelessNetwork seeds the editor, and
            // IsNewItem records that.
            WirelessNetworkViewModel editableItem =
                    ConvertSettingsItemToListItem(listItem ?? new TrustedWirelessNetwork());
            editableItem.IsNewItem = listItem == null;
            // The editor works on a copy. Settings only change if the request's confirm callback
            // runs and the edited copy is converted back.
            EditItemRequest.Raise(editableItem, () => commitCallback(ConvertListItemToSettingsItem(editableItem)));
        }

        protected override void OnConfirm()
        {
        }

        protected override bool IsEqualByKeyFields(WirelessNetworkViewModel x, WirelessNetworkViewModel y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x is null || y is null)
            {
                return false;
            }

            // Comment is not a key field, so two entries that differ only by comment count as
            // duplicates. string.Equals is ordinal, so "Office" and "office" are different SSIDs.
            return string.Equals(x.SSID, y.SSID)
                && x.AuthenticationMode == y.AuthenticationMode
                && x.EncryptionType == y.EncryptionType;
        }
        #endregion

        #region Converting

        protected override TrustedWirelessNetwork ConvertListItemToSettingsItem(WirelessNetworkViewModel wirelessNetwork)
        {
            return new TrustedWirelessNetwork
            {
                Ssid = wirelessNetwork.SSID,
                AuthenticationMode = wirelessNetwork.AuthenticationMode,
                EncryptionType = wirelessNetwork.EncryptionType,
                Comment = wirelessNetwork.Comment
            };
        }

        protected override WirelessNetworkViewModel ConvertSettingsItemToListItem(TrustedWirelessNetwork wirelessNetwork)
        {
            return new WirelessNetworkViewModel
            {
                SSID = wirelessNetwork.Ssid,
                AuthenticationMode = wirelessNetwork.AuthenticationMode,
                EncryptionType = wirelessNetwork.EncryptionType,
                Comment = wirelessNetwork.Comment
            };
        }

        protected override string ListItemToString(WirelessNetworkViewModel listItem) => listItem.SSID;

        #endregion

        #region ViewModelPersister

        /// <summary>
        /// This name keys the state the persister saves for this page.
        /// </summary>
        protected override string GetSettingsName() => "TrustedNetworksV3";

        #endregion

        private void SubscribeOnSettingsChanged() => _settings.ValueChanged += OnSettingsChanged;

        private void UnsubscribeOnSettingsChanged() => _settings.ValueChanged -= OnSettingsChanged;

        private void OnSettingsChanged(Settings oldSettings, Settings newSettings)
        {
            // The base class handles the change first, then Access is re-raised for the new
            // values.
            base.OnSettingsChanged();
            ReloadSettings(newSettings);
        }

        private void ReloadSettings(Settings newSettings)
        {
            // Raising Access makes bindings read the verdict again from _settings.Value.
            RaisePropertyChanged(nameof(Access));
        }

        private void GoBack()
        {
            // The handler is detached before the confirmation is cancelled, so later settings
            // changes no longer reach this page.
            UnsubscribeOnSettingsChanged();
            _confirmation.Cancel();
        }

        private void Save()
        {
            // The handler is detached before confirming, the same as in GoBack.
            UnsubscribeOnSettingsChanged();
            _confirmation.Confirm(null);
        }

        private DeviceAccessRule GetWifiNetwork(Settings settings)
        {
            // FirstOrDefault returns null when no WiFi rule exists. The IsNotNull guard below
            // checks for that case.
            DeviceAccessRule wifiDeviceType = settings.DeviceAccessRules.Value
                                                      .FirstOrDefault(ac => ac.DeviceType == DeviceType.WiFi);
            wifiDeviceType.IsNotNull();
            return wifiDeviceType;
        }

        /// <summary>
        /// The list returned is the one held inside settings, not a copy. Mutating it changes those
        /// settings directly.
        /// </summary>
        private IList<TrustedWirelessNetwork> GetTrustedNetworks(Settings settings) =>
            settings.WirelessSettings.TrustedNetworksV3.Value;
    }
}
