/*
 * Turns the firewall settings, the Wi-Fi protection state and the WLAN access limitation reason
 * into one FirewallTileStatus for the status bar tile. ActivateCore subscribes to the change
 * events of these sources and DeactivateCore removes the same handlers. Each state-related event,
 * and each Update call, runs UpdateState, which recomputes TileState from scratch rather than
 * patching it. Assigning TileState tells both commands to re-query whether they can run. Click
 * statistics get extra data only for the location services command.
 */
using System;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Protection.Utils;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.Localization;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Mvvm.Commands;
using NorveVia.UI.Framework.Navigation;
using NorveVia.UI.Platform.Services.Ucp.Commands;
using NorveVia.Kis.UI.Services.WiFi;
using NorveVia.UI.Platform.Services.Localization;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.UI.Protection.ViewModel
{
    [UiEventStatistics]
    public sealed partial class FirewallStatusBarViewModel : FeatureBoundStatusBarViewModel,
        IUiEventModifierForCommandClick
    {
        [UiEventEnumProperty("TileState")]
        public ICommand Command => _mainCommand;

        public ICommand TurnOnLocationServices => _turnOnLocationServices;

        public TurnOnLocationServicesActionType TurnOnLocationServicesAction
        {
            get => _turnOnLocationServicesActionType;
            private set => SetProperty(ref _turnOnLocationServicesActionType, value);
        }

        public FirewallTileStatus TileState
        {
            get => _tileState;
            // The setter passes SetProperty a callback that raises CanExecuteChanged on both
            // commands, so bound controls re-check whether they can run after a tile state change.
            private set => SetProperty(ref _tileState, value, () =>
            {
                _mainCommand.RaiseCanExecuteChanged();
                _turnOnLocationServices.RaiseCanExecuteChanged();
            });
        }

        protected override string GetKbArticleId()
        {
            return UrlProvider.FirewallLearnMoreLink();
        }

        protected override void ActivateCore()
        {
            base.ActivateCore();

            // Handlers are attached only while the view model is active, and DeactivateCore
            // detaches each one, so an inactive tile does not react to service events.
            _wlanAccessLimitationStateService.WlanAccessLimitationStateChanged += OnWlanAccessLimitationStateChanged;
            _wlanAccessLimitationStateService.TurnOnLocationServicesActionTypeChanged += OnTurnOnLocationServicesActionTypeChanged;
            _wiFiProtectionStateController.StateChanged += OnWiFiProtectionStateChanged;

            // Do runs the lambda only when a settings controller is present, so with no controller
            // nothing is subscribed and nothing needs removing later.
            _firewallSettingsController.Do(settingsController => settingsController.Changed += OnFirewallSettingsChanged);
            // Seeds the action type from the service's current value, because the change event
            // only reports later changes.
            TurnOnLocationServicesAction = _wlanAccessLimitationStateService.TurnOnActionType;
        }

        protected override void DeactivateCore()
        {
            // Detaches in the reverse order of ActivateCore, then lets the base class deactivate
            // last.
            _firewallSettingsController.Do(settingsController => settingsController.Changed -= OnFirewallSettingsChanged);
            _wiFiProtectionStateController.StateChanged -= OnWiFiProtectionStateChanged;
            _wlanAccessLimitationStateService.TurnOnLocationServicesActionTypeChanged -= OnTurnOnLocationServicesActionTypeChanged;
            _wlanAccessLimitationStateService.WlanAccessLimitationStateChanged -= OnWlanAccessLimitationStateChanged;

            base.DeactivateCore();
        }

        private void OnFirewallSettingsChanged(object sender, EventArgs e) => UpdateState();

        /// <summary>
        /// Checks run in priority order and the first match wins. For example, promo mode with the
        /// firewall disabled gives Promo, not TurnedOff.
        /// </summary>
        private void UpdateState()
        {
            if (IsInPromoState)
            {
                TileState = FirewallTileStatus.Promo;
            }
            else if (!_firewallSettingsController.HasValue)
            {
                TileState = FirewallTileStatus.NotAvailable;
            }
            else if (IsBlocked)
            {
                TileState = FirewallTileStatus.Blocked;
            }
            else if (!_firewallSettingsController.Unwrap().Enabled)
            {
                TileState = FirewallTileStatus.TurnedOff;
            }
            else
            {
                // With the firewall enabled, only a Blocked Wi-Fi state refines the status.
                // Blocked with reason GeoLocationDeviceServices gives LocationServicesIsOff,
                // WlanAutoConfig gives RestartRequired, and any other reason falls back to Ok.
                TileState = _wiFiProtectionStateController.ProtectionState == WiFiProtectionState.Blocked
                    ? _wlanAccessLimitationStateService.WlanAccessLimitationState switch
                    {
                        WlanAccessLimitationReason.GeoLocationDeviceServices => FirewallTileStatus.LocationServicesIsOff,
                        WlanAccessLimitationReason.WlanAutoConfig => FirewallTileStatus.RestartRequired,
                        _ => FirewallTileStatus.Ok
                    }
                    : FirewallTileStatus.Ok;
            }
        }

        protected override void Update()
        {
            base.Update();

            UpdateState();
        }

        private void OnWlanAccessLimitationStateChanged(WlanAccessLimitationReason obj)
        {
            UpdateState();
        }

        /// <summary>
        /// Only updates the exposed action type and does not recompute the tile state.
        /// </summary>
        private void OnTurnOnLocationServicesActionTypeChanged(TurnOnLocationServicesActionType turnOnLocationServicesActionType)
        {
            TurnOnLocationServicesAction = turnOnLocationServicesActionType;
        }
        private void OnWiFiProtectionStateChanged()
        {
            UpdateState();
        }

        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            // Compares by reference against the instance exposed by TurnOnLocationServices, so
            // only clicks on that exact command receive ClickData.
            if (ReferenceEquals(command.Command, TurnOnLocationServices))
            {
                builder.SetData(new ClickData());
            }
        }
    }
}
