/*
 * Drives the firewall status tile by reducing promo state, firewall settings availability, a
 * blocked flag, the firewall's Enabled setting and, when enabled, Wi-Fi protection and WLAN access
 * limitation into one FirewallTileStatus. ActivateCore subscribes to settings, Wi-Fi protection
 * and WLAN service events, and DeactivateCore detaches them in reverse order. Settings, Wi-Fi and
 * WLAN limitation changes rerun UpdateState, while action-type changes only update
 * TurnOnLocationServicesAction. Setting TileState makes both commands re-query CanExecute, and
 * clicks on the location-services command get extra statistics data.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Protection.ModelData.ProductState.Firewall;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.Details;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.UI.Settings;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Services;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.Protection.ViewModel {
    [UiEventStatistics]
    public sealed partial class FirewallStatusBarViewModel : FeatureBoundStatusBarViewModel, IUiEventModifierForCommandClick {
        [UiEventEnumProperty(nameof(TileState))]
        public new ICommand Command => _mainCommand;

        public ICommand TurnOnLocationServices => _turnOnLocationServices;

        public TurnOnLocationServicesActionType TurnOnLocationServicesAction {
            get => _turnOnLocationServicesActionType;
            // The callback lets the location-services command refresh its external flag whenever
            // the action type changes.
            private set => SetProperty(ref _turnOnLocationServicesActionType, value, _turnOnLocationServices.RaiseIsExternalChanged);
        }

        public FirewallTileStatus TileState {
            get => _tileState;
            // Both commands are cast to BaseCommand, so the cast throws if either field holds
            // another ICommand type.
            private set => SetProperty(ref _tileState, value, () => {
                ((BaseCommand)_mainCommand).RaiseCanExecuteChanged();
                ((BaseCommand)_turnOnLocationServices).RaiseCanExecuteChanged();
            });
        }

        protected override string GetKbArticleId() => UrlProvider.FirewallLearnMoreLink();

        protected override void ActivateCore() {
            base.ActivateCore();
            _wlanAccessLimitationStateService.WlanAccessLimitationStateChanged += OnWlanAccessLimitationStateChanged;
            _wlanAccessLimitationStateService.TurnOnLocationServicesActionTypeChanged += OnTurnOnLocationServicesActionTypeChanged;
            // The Wi-Fi protection service is optional, so its event is only hooked when the
            // controller reports it available.
            if (_wiFiProtectionStateController.IsAvailable) {
                _wiFiProtectionStateController.ServiceInstance.StateChanged += OnWiFiProtectionStateChanged;
            }
            _firewallSettingsController.Do(settingsController => settingsController.Changed += OnFirewallSettingsChanged);
            // Seeds the action from the service's current value, since the change event only
            // delivers later changes.
            TurnOnLocationServicesAction = _wlanAccessLimitationStateService.TurnOnActionType;
        }

        protected override void DeactivateCore() {
            _firewallSettingsController.Do(settingsController => settingsController.Changed -= OnFirewallSettingsChanged);
            if (_wiFiProtectionStateController.IsAvailable) {
                _wiFiProtectionStateController.ServiceInstance.StateChanged -= OnWiFiProtectionStateChanged;
            }
            _wlanAccessLimitationStateService.TurnOnLocationServicesActionTypeChanged -= OnTurnOnLocationServicesActionTypeChanged;
            _wlanAccessLimitationStateService.WlanAccessLimitationStateChanged -= OnWlanAccessLimitationStateChanged;
            base.DeactivateCore();
        }

        private void OnFirewallSettingsChanged(object sender, EventArgs e) => UpdateState();

        /// <summary>
        /// Branches are ordered by priority: promo wins over everything, and the HasValue check
        /// comes before Unwrap, so Unwrap only runs when settings exist.
        /// </summary>
        private void UpdateState() {
            if (IsInPromoState) {
                TileState = FirewallTileStatus.Promo;
            }
            else if (!_firewallSettingsController.HasValue) {
                TileState = FirewallTileStatus.NotAvailable;
            }
            else if (IsBlocked) {
                TileState = FirewallTileStatus.Blocked;
            }
            else if (!Guard.EnsureIsNotNull(_firewallSettingsController.Unwrap()).Enabled) {
                TileState = FirewallTileStatus.TurnedOff;
            }
            else {
                // An absent Wi-Fi service yields Undefined, which never equals Active, so the tile
                // then falls through to Ok.
                var wiFiProtectionState = _wiFiProtectionStateController.IsAvailable
                    ? _wiFiProtectionStateController.ServiceInstance.ProtectionState
                    : WiFiProtectionState.Undefined;
                var wlanAccessLimitationReason = _wlanAccessLimitationStateService.WlanAccessLimitationState;
                // Both conditions must hold: Active with LocationServicesIsOff gives
                // LocationServicesIsOff, while Active with any other reason, or a non-Active
                // state, gives Ok.
                TileState = (wiFiProtectionState == WiFiProtectionState.Active && wlanAccessLimitationReason == WlanAccessLimitationReason.LocationServicesIsOff)
                    ? FirewallTileStatus.LocationServicesIsOff
                    : FirewallTileStatus.Ok;
            }
        }

        protected override void Update() {
            // The base update runs first, then the tile state is recomputed.
            base.Update();
            UpdateState();
        }

        private void OnWlanAccessLimitationStateChanged(WlanAccessLimitationReason obj) {
            // The reason argument is ignored; UpdateState reads the current value from the service
            // instead.
            UpdateState();
        }

        private void OnTurnOnLocationServicesActionTypeChanged(TurnOnLocationServicesActionType turnOnLocationServicesActionType) {
            TurnOnLocationServicesAction = turnOnLocationServicesActionType;
        }

        private void OnWiFiProtectionStateChanged() {
            UpdateState();
        }


        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder) {
            // Reference equality singles out the location-services command; clicks on other
            // commands leave the builder unchanged.
            if (ReferenceEquals(command.Command, TurnOnLocationServices)) {
                builder.SetData(new ClickData());
            }
        }
    }
}
