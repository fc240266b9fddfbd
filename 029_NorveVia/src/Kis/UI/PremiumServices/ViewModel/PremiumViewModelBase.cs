using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    /// <summary>
    /// Base of the premium-services tiles. The premium page and the tile factory hand every tile
    /// the current premium features after activating it, and again whenever they change.
    /// </summary>
    public abstract class PremiumViewModelBase : TileViewModelBase
    {
        protected PremiumViewModelBase(
            FeatureId featureId,
            FeatureCardTileType tileType,
            string traceComponent,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider productFeaturesProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ProductUrlProvider urlProvider)
            : base(featureId, tileType, traceComponent, tileVisibilityProviderFactory, promoModeSelector, productFeaturesProvider, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
        {
        }

        /// <summary>
        /// Updates the tile from the current premium features.
        /// </summary>
        public abstract void UpdatePremiumFeatures(PremiumFeatures premiumFeatures);
    }
}
