/*
 * Binds the OldProgramsPageViewModel to a Performance Tools tile of type OldPrograms, fixing the
 * feature id, tile type and "PerformanceTools" string that the base constructor receives. Beyond
 * that, it only supplies the tile's learn-more link and exposes the page view model to statistics.
 * Unlike FilesBaseTileViewModel, it neither overrides IsBlocked nor subscribes to feature state
 * changes, so those come unchanged from TileViewModelBase.
 */
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.OldPrograms;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Common.Services.Purchase;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Tiles
{
    /// <summary>
    /// Tags the tile for UI event statistics under the identifier "UnusedApps", with sending tied
    /// to Send.OnExecute.
    /// </summary>
    [UiEventStatistics(Send = Send.OnExecute, Identifier = "UnusedApps")]
    public sealed class OldProgramsTileViewModel : TileViewModelBase, IStatisticsViewModelProvider
    {
        /// <summary>
        /// Both TileFeatureId and TileType are constants, which lets them appear in the base(...)
        /// call; only the page view model and the services come from the caller.
        /// </summary>
        public OldProgramsTileViewModel(OldProgramsPageViewModel featureViewModel,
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
            // The value passed through the argument guard becomes the read-only FeatureViewModel
            // used by statistics.
            FeatureViewModel = featureViewModel.EnsureArgumentIsNotNull(nameof(featureViewModel));
        }

        public const FeatureId TileFeatureId = FeatureId.PerformanceTools;
        /// <summary>
        /// Fixed per class: each sibling tile in this folder passes its own FeatureCardTileType the
        /// same way.
        /// </summary>
        public const FeatureCardTileType TileType = FeatureCardTileType.OldPrograms;

        public OldProgramsPageViewModel FeatureViewModel { get; }

        /// <summary>
        /// Answers the base hook with OldProgramsLearnMoreLink from the inherited UrlProvider.
        /// </summary>
        protected override string GetKbArticleId()
        {
            return UrlProvider.OldProgramsLearnMoreLink();
        }

        #region IStatisticsViewModelProvider Members

        /// <summary>
        /// Statistics code reads the page view model through this explicit member, while the public
        /// FeatureViewModel stays strongly typed.
        /// </summary>
        object IStatisticsViewModelProvider.ViewModel => FeatureViewModel;

        #endregion
    }
}
