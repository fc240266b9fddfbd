/*
 * Drives a firewall status tile by reducing promo mode, component availability, blocking and the
 * enabled setting to one FirewallTileStatus, then offering a main command whose action and
 * can-execute depend on that status. Firewall settings are captured once at construction, and only
 * when the component reports itself available. While active, the view model listens to their
 * Changed event and recomputes the status, and each base Update triggers the same recomputation.
 * Every change of status refreshes the command's can-execute, so bound controls re-evaluate.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.Bl.Front.FirewallSettings.SettingsValueObjects;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.Settings.Repositories;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Protection.ViewModel
{
    [UiEventStatistics]
    public sealed partial class FirewallStatusBarViewModel : FeatureBoundStatusBarViewModel
    {
        public enum FirewallTileStatus
        {
            Ok,
            Blocked,
            Promo,
            TurnedOff,
            NotAvailable,
        }

        public const FeatureId TileFeatureId = FeatureId.Firewall;
        public const FeatureCardTileType TileType = FeatureCardTileType.Firewall;
        private FirewallTileStatus _tileState;
        private readonly PragueProfileSettings<CHipsSettings>? _firewallSettingsController;
        private readonly DelegateCommand _mainCommand;

        public FirewallStatusBarViewModel(
            IViewNavigator viewNavigator,
            ProtectionComponentInfoProvider protectionComponentInfoProvider,
            ISettingsManager settingsManager,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider featuresProvider,
            Services.Feature.Interfaces.IFeatureAvailableTiersProvider featureAvailableTiersProvider)
            : base(
            TileFeatureId,
            TileType,
            tileVisibilityProviderFactory,
            promoModeSelector,
            featuresProvider,
            "Firewall",
            featureAvailableTiersProvider)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(protectionComponentInfoProvider);
            Guard.ArgumentIsNotNull(settingsManager);

            // The settings controller is kept only when the firewall component is available;
            // otherwise the field stays null, and UpdateState reports NotAvailable unless promo
            // mode takes precedence.
            if (protectionComponentInfoProvider.GetComponentStatus(ProtectionComponentType.Firewall).StatusToIsAvailable())
            {
                _firewallSettingsController = settingsManager.FirewallSettings;
            }

            _mainCommand = new DelegateCommand(
                () =>
                {
                    // Blocked and NotAvailable take no action here; the can-execute predicate
                    // below already excludes them, so a bound control is disabled in those states.
                    switch (TileState)
                    {
                        case FirewallTileStatus.Promo:
                            viewNavigator.ShowExtendProtectionPromo(EmptyPurchaseScenario.Instance);
                            break;
                        case FirewallTileStatus.TurnedOff:
                            // The assertion expects a captured controller that permits toggling,
                            // while the enable itself is written through
                            // settingsManager.FirewallSettings.
                            Guard.Assert(_firewallSettingsController?.CanChangeEnabledState() ?? false);
                            settingsManager.FirewallSettings.Enabled = true;
                            break;
                        case FirewallTileStatus.Ok:
                            viewNavigator.ShowFirewallPaсketRules();
                            break;
                    }
                },
                () => TileState.In(FirewallTileStatus.Ok, FirewallTileStatus.TurnedOff, FirewallTileStatus.Promo));

            GoToSettings = new DelegateCommand(viewNavigator.ShowFirewallSettings);
        }

        [UiEventEnumProperty<FirewallTileStatus>("TileState")]
        public ICommand Command => _mainCommand;

        public ICommand GoToSettings { get; }

        public FirewallTileStatus TileState
        {
            get => _tileState;
            // Passing RaiseCanExecuteChanged as the change callback keeps the main command's
            // enabled state in step with every status transition, for example from TurnedOff to
            // Blocked.
            private set => SetProperty(
                ref _tileState,
                value,
                _mainCommand.RaiseCanExecuteChanged);
        }

        protected override void ActivateCore()
        {
            base.ActivateCore();

            // The handler is subscribed only when a controller was captured, and DeactivateCore
            // removes it. This pairing stops the settings object's event from holding a reference
            // to an inactive view model.
            if (_firewallSettingsController != null)
            {
                _firewallSettingsController.Changed += OnFirewallSettingsChanged;
            }
        }

        protected override void DeactivateCore()
        {
            if (_firewallSettingsController != null)
            {
                _firewallSettingsController.Changed -= OnFirewallSettingsChanged;
            }

            base.DeactivateCore();
        }

        private void OnFirewallSettingsChanged(object? sender, EventArgs e)
        {
            UpdateState();
        }

        private void UpdateState()
        {
            // Check order decides the status. Promo overrides everything, even a missing
            // controller. Blocked is tested before Enabled, so a blocked and disabled firewall
            // shows Blocked, not TurnedOff. Only an available, unblocked, enabled firewall outside
            // promo shows Ok.
            if (IsInPromoState)
            {
                TileState = FirewallTileStatus.Promo;
            }
            else if (_firewallSettingsController is null)
            {
                TileState = FirewallTileStatus.NotAvailable;
            }
            else if (IsBlocked)
            {
                TileState = FirewallTileStatus.Blocked;
            }
            else if (!_firewallSettingsController.Enabled)
            {
                TileState = FirewallTileStatus.TurnedOff;
            }
            else
            {
                TileState = FirewallTileStatus.Ok;
            }
        }

        protected override void Update()
        {
            base.Update();
            // UpdateState runs after base.Update, so it reads whatever IsInPromoState and
            // IsBlocked values the base update leaves.
            UpdateState();
        }
    }
}
