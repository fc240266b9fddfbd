/*
 * View model for the adware-removal privacy tile. It reads and writes the DeleteSuspicious flag in
 * product settings and derives from it the footer state, the footer content tag and whether the
 * primary button shows. Setting IsEnabled first changes the settings controller and then pushes
 * the change through an aggregate builder with the saved notification suppressed. While active,
 * the tile listens to settings changes and feature state changes, and on either it re-raises
 * notifications for the derived properties. Pressing the primary button turns the feature on.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel
{
    /// <summary>
    /// View model of the privacy protection tile for adware removal.
    /// </summary>
    [UiEventStatistics(Send = Send.Always)]
    public sealed class PrivacyProtectionAdwareRemovalTileViewModel : PrivacyProtectionTileViewModelBase, IActivationAware
    {
        public const FeatureId TileFeatureId = FeatureId.AdwareRemoval;

        public const FeatureCardTileType TileType = FeatureCardTileType.AdwareRemoval;

        private readonly PragueProfileSettings<BLSettings> _settingsController;

        private readonly ISettingsApplier _settingsApplier;

        public PrivacyProtectionAdwareRemovalTileViewModel(
            ISettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider productFeaturesProvider,
            ProductType productType,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            ViewNavigator viewNavigator,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ProductUrlProvider urlProvider)
            : base(
                PrivacyProtectionSectionKind.AdsProtection,
                TileFeatureId,
                TileType,
                tileVisibilityProviderFactory,
                promoModeSelector,
                productFeaturesProvider,
                featureAvailableTiersProvider,
                viewNavigator,
                purchaseScenarioHolder,
                urlProvider)
        {
            // The settings manager is only checked and not stored, because only its
            // ProductSettings controller is kept.
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            _settingsController = settingsManager.ProductSettings;
            // Set on the controller before any Apply call the IsEnabled setter makes.
            _settingsController.IsBulkApply = true;
            _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier, null, nameof(settingsApplier));
            // True only for the file-server product type; no other code in this class reads it.
            IsZennonixFs = productType == ProductType.DaldarioSmallOfficeSecurityForFileServer;
        }

        /// <summary>
        /// Redeclared with new so that the command carries the statistics attribute that names
        /// FooterState; the getter returns the base command unchanged.
        /// </summary>
        [UiEventEnumProperty("FooterState")]
        public new ICommand PrimaryButtonCommand => base.PrimaryButtonCommand;

        public bool IsZennonixFs { get; }

        public PrivacyProtectionAdwareRemovalTileFooterState FooterState
        {
            get
            {
                // Blocked is checked before the flag, so a blocked feature reports Blocked even
                // when DeleteSuspicious is true.
                if (Feature.IsBlocked)
                {
                    return PrivacyProtectionAdwareRemovalTileFooterState.Blocked;
                }

                return IsEnabled
                    ? PrivacyProtectionAdwareRemovalTileFooterState.Enabled
                    : PrivacyProtectionAdwareRemovalTileFooterState.Disabled;
            }
        }

        public override bool IsPrimaryButtonEnabled => !IsBlocked;

        /// <summary>
        /// Shown when the feature is off or the tile is in promo state; an enabled tile outside
        /// promo hides the button.
        /// </summary>
        public override bool IsPrimaryButtonVisible => !IsEnabled || IsInPromoState;

        /// <summary>
        /// For example, a TileTag of "T" with a Disabled footer gives "T_Disabled".
        /// </summary>
        public override string TileFooterContentTag => $"{TileTag}_{FooterState}";

        public override string HelpId => "PrivacyProtectionAdwareRemoval";

        public override bool IsEnabled
        {
            // Read from the controller on every call, so the value always matches the current
            // settings without caching.
            get => _settingsController.GetSettings().DeleteSuspicious;
            set
            {
                // The flag is changed on the controller first, because the aggregate builder below
                // adds that same controller and applies what it now holds.
                _settingsController.Apply(s => s.DeleteSuspicious = value);
                _settingsApplier.MakeAggregateBuilder()
                    .AddSettings(_settingsController)
                    .SupressSettingsSavedNotification(true)
                    .Build()
                    .ApplySettings();
            }
        }

        protected override string GetKbArticleId()
        {
            return UrlProvider.AdwareLearnMoreLink();
        }

        protected override void ActivateCore()
        {
            base.ActivateCore();
            // Both sources route to one handler, since either can change the enabled, blocked or
            // footer values.
            _settingsController.Changed += OnSettingsChanged;
            Feature.StateChanged += OnSettingsChanged;
            // Called once right away so the view reflects the current settings without waiting for
            // the first change event.
            OnSettingsChanged(this, EventArgs.Empty);
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            // Mirrors the subscriptions in ActivateCore, so the handler does not run while the
            // tile is inactive.
            _settingsController.Changed -= OnSettingsChanged;
            Feature.StateChanged -= OnSettingsChanged;
        }

        protected override void PrimaryButtonAction()
        {
            // Goes through the IsEnabled setter, so the change is applied and pushed before
            // RaiseComponentEnabledByInput runs.
            IsEnabled = true;
            RaiseComponentEnabledByInput();
        }

        protected override void ShowSettings()
        {
            ViewNavigator.ShowThreatsAndExclusionsSettings();
        }

        private void OnSettingsChanged(object sender, EventArgs args)
        {
            Tracer.TraceInformation($"Adware removal tile enabled = {IsEnabled}, primary button enabled = {IsPrimaryButtonEnabled}");
            // Raises notifications for each property derived from IsEnabled, so bindings on the
            // footer and button refresh together.
            OnEnabledChanged();
            RaisePropertyChanged(nameof(IsEnabled));
            RaisePropertyChanged(nameof(IsPrimaryButtonEnabled));
            RaisePropertyChanged(nameof(IsPrimaryButtonVisible));
            RaisePropertyChanged(nameof(TileFooterContentTag));
        }
    }
}
