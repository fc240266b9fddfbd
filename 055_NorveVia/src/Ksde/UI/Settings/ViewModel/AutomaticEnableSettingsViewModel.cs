/*
 * Exposes the action taken on insecure Wi-Fi networks, from the VPN client settings, as a bindable
 * property, along with two commands that navigate to the Wi-Fi and insecure Wi-Fi settings pages.
 * The class holds a settings snapshot taken from VpnClientSettingsManager. The setter edits that
 * snapshot and applies it back. While the page is active, the manager's Changed event replaces the
 * snapshot and re-raises the property.
 */
using System;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.Ksde.UI.Services.Settings;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Settings.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    public sealed class AutomaticEnableSettingsViewModel : SettingsPageViewModelBase
    {
        #region Constructors

        public AutomaticEnableSettingsViewModel(
            VpnClientSettingsManager settingsManager,
            ISettingsNavigationController settingsNavigationController,
            NavigationControllers navigationControllers)
            : base(navigationControllers, settingsNavigationController)
        {
            Guard.ArgumentIsNotNull(settingsManager);

            _settingsManager = settingsManager;
            // The snapshot taken here is used until Activate or a Changed event replaces it.
            _settings = _settingsManager.Settings;
            InitializeCommands();
        }

        #endregion

        #region Public properties

        public ICommand ShowNetworkSettings
        {
            get;
            private set;
        }

        public ICommand ShowInsecureWifiSettings
        {
            get;
            private set;
        }

        public ActionType WiFiActionType
        {
            get
            {
                return _settings.WifiGeneralSettings.InsecureNetworksRules.Action.Action;
            }

            set
            {
                // Assigning the current action is ignored, so nothing is applied and no
                // notification is raised.
                if (value != _settings.WifiGeneralSettings.InsecureNetworksRules.Action.Action)
                {
                    // The nested value is edited in the held snapshot first, then the whole
                    // snapshot is applied, then bindings are notified.
                    _settings.WifiGeneralSettings.InsecureNetworksRules.Action.Action = value;
                    SaveSettings();
                    RaisePropertyChanged(nameof(WiFiActionType));
                }
            }
        }

        #endregion

        #region IActivationAware implementation

        public override void Activate()
        {
            base.Activate();
            // Subscribing comes first and the immediate refresh second. The refresh picks up any
            // change made while the page was inactive, and the handler covers changes from then
            // on.
            _settingsManager.Changed += OnSettingsChanged;
            OnSettingsChanged();
        }

        public override void Deactivate()
        {
            base.Deactivate();
            // Unsubscribing keeps an inactive page from refreshing on later changes.
            _settingsManager.Changed -= OnSettingsChanged;
        }

        private void OnSettingsChanged(object sender, EventArgs eventArgs)
        {
            OnSettingsChanged();
        }

        #endregion

        #region ISettingsPage

        /// <summary>
        /// Only WiFiActionType is raised, as it is the only property read from the snapshot.
        /// </summary>
        private void OnSettingsChanged()
        {
            _settings = _settingsManager.Settings;
            RaisePropertyChanged(nameof(WiFiActionType));
        }

        #endregion

        #region Private methods

        private void SaveSettings()
        {
            _settingsManager.Apply(_settings);
        }

        private void InitializeCommands()
        {
            // The commands bind directly to navigation methods of the base class's
            // SettingsNavigationController.
            ShowNetworkSettings = new DelegateCommand(SettingsNavigationController.NavigateToWiFiSettings);
            ShowInsecureWifiSettings = new DelegateCommand(SettingsNavigationController.NavigateToInsecureWiFiSettings);
        }

        #endregion

        #region Private members

        private readonly VpnClientSettingsManager _settingsManager;
        private VpnClientSettings _settings;

        #endregion
    }
}
