/*
 * Wraps the SpeedUpComputerLaunchViewModel page in a Performance Tools tile of type
 * SpeedUpComputerLaunch, passing the fixed feature id, tile type and "PerformanceTools" string to
 * the base constructor. The tile adds only a learn-more link and the statistics view model;
 * everything else is inherited unchanged from TileViewModelBase. Unlike the old-programs tile, it
 * carries no UiEventStatistics attribute.
 */
using NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputerLaunch;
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
    public sealed class SpeedUpComputerLaunchTileViewModel : TileViewModelBase, IStatisticsViewModelProvider
    {
        /// <summary>
        /// Every dependency except the page view model is forwarded to the base untouched. In the
        /// base call, the two constants are inserted first and the page view model is left out.
        /// </summary>
        public SpeedUpComputerLaunchTileViewModel(SpeedUpComputerLaunchViewModel featureViewModel,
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
            // The guarded page view model is kept for the lifetime of the tile, since the property
            // has no setter.
            FeatureViewModel = featureViewModel.EnsureArgumentIsNotNull(nameof(featureViewModel));
        }

        public const FeatureId TileFeatureId = FeatureId.PerformanceTools;
        /// <summary>
        /// This constant, not a constructor argument, decides which tile type the base is told this
        /// is.
        /// </summary>
        public const FeatureCardTileType TileType = FeatureCardTileType.SpeedUpComputerLaunch;

        public SpeedUpComputerLaunchViewModel FeatureViewModel { get; }

        /// <summary>
        /// Supplies SpeedUpLaunchLearnMoreLink from the inherited UrlProvider as the knowledge-base
        /// article id.
        /// </summary>
        protected override string GetKbArticleId()
        {
            return UrlProvider.SpeedUpLaunchLearnMoreLink();
        }

        #region IStatisticsViewModelProvider Members

        /// <summary>
        /// Explicit implementation: the page view model is visible to statistics code only through
        /// the interface, typed as object.
        /// </summary>
        object IStatisticsViewModelProvider.ViewModel => FeatureViewModel;

        #endregion
    }
}
