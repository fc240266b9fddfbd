/*
 * Binds a spyware-protection tile to the "other" threat category setting. It passes its own
 * TileType to the base and reads and writes Threats.Other through the base's _settings object and
 * _settingsController. Writing the switch applies the change and then calls UpdateState.
 */
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel
{
    [UiEventStatistics(Send = Send.AllCommands)]
    public sealed class PrivacyProtectionOtherSpywareProtectionTileViewModel : PrivacyProtectionSpywareProtectionTileViewModel
    {
        /// <summary>
        /// Handed to the base constructor instead of a tile type chosen by the base.
        /// </summary>
        public const FeatureCardTileType TileType = FeatureCardTileType.PrivacyProtectionOtherSpywareProtection;
        
        public PrivacyProtectionOtherSpywareProtectionTileViewModel(
            IPlatformSettingsManager settingsManager,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider productFeaturesProvider,
            ProductType productType,
            ViewNavigator viewNavigator,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ProductUrlProvider urlProvider)
            : base(
                settingsManager,
                tileVisibilityProviderFactory, 
                promoModeSelector, 
                productFeaturesProvider, 
                productType, 
                TileType, 
                viewNavigator, 
                featureAvailableTiersProvider, 
                purchaseScenarioHolder, 
                urlProvider)
        {
        }
        
        public override bool IsEnabled
        {
            // Reads the base's _settings object, not the settings manager directly.
            get => _settings.Threats.Other.Value;
            set
            {
                // Apply receives a lambda that sets Threats.Other on the Settings object, together
                // with the _settings instance.
                _settingsController.Apply((Settings s) => s.Threats.Other.Value = value, _settings);
                // Runs after Apply so the tile state follows the new value.
                UpdateState();
            }
        }

        protected override string GetKbArticleId()
        {
            // Only the help link differs from the base tile.
            return UrlProvider.OtherSpywareLearnMoreLink();
        }
    }
}
