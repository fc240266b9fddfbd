/*
 * Tile view model for the duplicate files feature; FilesBaseTileViewModel does the tile work, and
 * this class provides only the tile type, the feature view model and its learn-more link.
 */
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.DuplicateFiles;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Tiles
{
	public sealed class DuplicateFilesTileViewModel : FilesBaseTileViewModel
	{
		/// <summary>
		/// Handed to the base constructor, so this tile registers as the DuplicateFiles tile type.
		/// </summary>
		public const FeatureCardTileType TileType = FeatureCardTileType.DuplicateFiles;

		public DuplicateFilesTileViewModel(
			DuplicateFilesViewModel featureViewModel,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory,
			FeaturePromoModeSelector promoModeSelector,
			IProductFeaturesProvider productFeatureProvider,
			IFeatureAvailableTiersProvider featureAvailableTiersProvider,
			PurchaseScenarioHolder purchaseScenarioHolder,
			ProductUrlProvider urlProvider)
			: base(TileType, tileVisibilityProviderFactory, promoModeSelector, productFeatureProvider, featureViewModel, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
		{
		}


		/// <summary>
		/// Returns the duplicate files learn-more link from the URL provider as this tile's article
		/// reference.
		/// </summary>
		protected override string GetKbArticleId()
		{
			return UrlProvider.DuplicateFilesLearnMoreLink();
		}
	}
}
