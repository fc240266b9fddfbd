/*
 * Drives a settings page of checkboxes choosing which Wi-Fi network attributes count as insecure.
 * A fixed list of five row models is built once, and each row's user toggle calls back into
 * OnSettingsChanged(model), which edits the settings' insecure attribute collection and applies
 * it. Activate subscribes to the manager's Changed event and syncs at once, re-reading the
 * settings and setting each row's selection without triggering that callback. Back navigation
 * always goes to the automatic-enable settings page.
 */
namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using NorveVia.Ksde.UI.Services.Settings;
    using NorveVia.Ksde.UI.Services.ViewNavigation;
    using NorveVia.Ksde.UI.Settings.Services;
    using NorveVia.Platform.NativeInterop.Eka.Ksde;
    using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
    using NorveVia.UI.Framework.Guards;

    public sealed class InsecureWiFiSettingsViewModel : SettingsPageViewModelBase
    {
        private readonly VpnClientSettingsManager _settingsManager;
        /// <summary>
        /// Null until the first sync in Activate; the row callback dereferences it, so rows must
        /// not be toggled before Activate.
        /// </summary>
        private VpnClientSettings _vpnClientSettings;

        public InsecureWiFiSettingsViewModel(
            VpnClientSettingsManager settingsManager,
            ISettingsNavigationController settingsNavigationController,
            NavigationControllers navigationControllers)
            : base(navigationControllers, settingsNavigationController)
        {
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));

            _settingsManager = settingsManager;
            InsecureWiFiTypes = GetInsecureWiFiTypes();
        }

        public ReadOnlyObservableCollection<InsecureWiFiTypeModel> InsecureWiFiTypes { get; }

        public override void Activate()
        {
            base.Activate();

            _settingsManager.Changed += OnSettingsChanged;
            // Syncs once now so the rows reflect the current settings before any Changed event
            // arrives.
            OnSettingsChanged();
        }

        public override void Deactivate()
        {
            base.Deactivate();

            _settingsManager.Changed -= OnSettingsChanged;
        }

        /// <summary>
        /// Adds the row's attribute only when absent, so this path never adds duplicates, removes
        /// it when deselected, then applies the whole settings object.
        /// </summary>
        public void OnSettingsChanged(InsecureWiFiTypeModel insecureWiFiTypeModel)
        {
            Guard.IsNotNull(insecureWiFiTypeModel, "insecureWiFiTypeModel != null");

            var insecureAttributes = _vpnClientSettings.WifiGeneralSettings.InsecureNetworksRules.InsecureAttributes;

            if (insecureWiFiTypeModel.IsSelected)
            {
                if(!insecureAttributes.Contains(insecureWiFiTypeModel.Weakness))
                    insecureAttributes.Add(insecureWiFiTypeModel.Weakness);
            }
            else
            {
                insecureAttributes.Remove(insecureWiFiTypeModel.Weakness);
            }

            _settingsManager.Apply(_vpnClientSettings);
        }

        protected override void NavigateBack()
        {
            SettingsNavigationController.NavigateToAutomaticEnableSettings();
        }

        private ReadOnlyObservableCollection<InsecureWiFiTypeModel> GetInsecureWiFiTypes()
        {
            // The first row is created with isAvailable false; all five rows subscribe the same
            // callback.
            var insecureTypes = new ObservableCollection<InsecureWiFiTypeModel>
            {
                new InsecureWiFiTypeModel(isAvailable: false, weakness: SecurityWeakness.WpaTkipUsed, hasTooltip: true).SubscribeToSettingsChange(OnSettingsChanged),
                new InsecureWiFiTypeModel(weakness: SecurityWeakness.PublicNetwork, hasTooltip: true).SubscribeToSettingsChange(OnSettingsChanged),
                new InsecureWiFiTypeModel(weakness: SecurityWeakness.NoPassword, hasTooltip: true).SubscribeToSettingsChange(OnSettingsChanged),
                new InsecureWiFiTypeModel(weakness: SecurityWeakness.WeakEncryption, hasTooltip: true).SubscribeToSettingsChange(OnSettingsChanged),
                new InsecureWiFiTypeModel(weakness: SecurityWeakness.UnknownSecret, hasTooltip: true).SubscribeToSettingsChange(OnSettingsChanged)
            };

            return new ReadOnlyObservableCollection<InsecureWiFiTypeModel>(insecureTypes);
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }

        private void OnSettingsChanged()
        {
            _vpnClientSettings = _settingsManager.Settings;

            foreach (var model in InsecureWiFiTypes)
            {
                // SetSelectedState updates the checkbox without invoking subscribers, so syncing
                // from settings never writes back through Apply.
                model.SetSelectedState(_vpnClientSettings.WifiGeneralSettings.InsecureNetworksRules.InsecureAttributes
                    .Contains(model.Weakness));
            }
        }
    }
}
