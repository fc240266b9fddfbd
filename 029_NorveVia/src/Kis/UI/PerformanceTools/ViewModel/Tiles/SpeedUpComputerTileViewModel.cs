/*
 * Wraps the SpeedUpComputerViewModel page in a Performance Tools tile of type SpeedUpComputer. The
 * fixed feature id, tile type and "PerformanceTools" string go to the base constructor together
 * with the injected services. The tile contributes only its learn-more link and the statistics
 * view model; blocked state and activation are left to TileViewModelBase.
 */
using NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Common.Services.Purchase;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Tiles
{
    public sealed class SpeedUpComputerTileViewModel : TileViewModelBase, IStatisticsViewModelProvider
    {
        /// <summary>
        /// The page view model is the only argument kept here; the remaining services are passed
        /// straight through to the base, after the two constants.
        /// </summary>
        public SpeedUpComputerTileViewModel(SpeedUpComputerViewModel featureViewModel,
                                            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
                                            FeaturePromoModeSelector promoModeSelector,
                                            IProductFeaturesProvider productFeatureProvider,
                                            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
                                            PurchaseScenarioHolder purchaseScenarioHolder,
                                            ProductUrlProvider urlProvider) : base(
                                                                                   TileFeatureId,
                                                                                   TileType,
                                                                                   "PerformanceTools",
                                                                                   tileVisibilityProviderFactory,
                                                                                   promoModeSelector,
                                                                                   productFeatureProvider,
                                                                                   featureAvailableTiersProvider,
                                                                                   purchaseScenarioHolder,
                                                                                   urlProvider)
        {
            // Stored through the argument guard into a getter-only property, so it cannot be
            // replaced later.
            FeatureViewModel = featureViewModel.EnsureArgumentIsNotNull(nameof(featureViewModel));
        }

        public const FeatureId TileFeatureId = FeatureId.PerformanceTools;
        /// <summary>
        /// This constant, not a constructor argument, selects the tile type handed to the base.
        /// </summary>
        public const FeatureCardTileType TileType = FeatureCardTileType.SpeedUpComputer;

        public SpeedUpComputerViewModel FeatureViewModel { get; }

        /// <summary>
        /// Overrides the base hook with SpeedUpComputerLearnMoreLink from the inherited
        /// UrlProvider.
        /// </summary>
        protected override string GetKbArticleId()
        {
            return UrlProvider.SpeedUpComputerLearnMoreLink();
        }

        #region IStatisticsViewModelProvider Members

        /// <summary>
        /// Statistics code gets the page view model as object through this explicit member, not the
        /// tile.
        /// </summary>
        object IStatisticsViewModelProvider.ViewModel => FeatureViewModel;

        #endregion
    }
}
