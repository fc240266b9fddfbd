/*
 * View model for the duplicate-files tile on the total scan page. It supplies the
 * DuplicateFilesScanning task type and the DuplicateFiles card type to the shared files-scan base,
 * and opens the duplicate-files view from the main command. Task lookup, state and progress
 * mirroring, result classification and the reset command all come from the base class.
 */
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.Kis.UI.Common.ViewModel;
using NorveVia.Kis.UI.Common.ViewModel.Links;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Licensing.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Kis.UI.Services.ViewNavigation;


namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    public sealed class DuplicateFilesScanTileViewModel : FilesScanTileViewModelBase
    {
        private readonly ViewNavigator _viewNavigator;
        
        public DuplicateFilesScanTileViewModel(
            ProductType productType,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider featuresProvider, 
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
	        PurchaseScenarioHolder purchaseScenarioHolder,
            TotalScanService totalScanService, 
            ViewNavigator viewNavigator,
            ProductUrlProvider urlProvider)
            : base(TotalScanTaskType.DuplicateFilesScanning, FeatureCardTileType.DuplicateFiles, productType, tileVisibilityProviderFactory, 
                promoModeSelector, featuresProvider, featureAvailableTiersProvider, purchaseScenarioHolder, totalScanService, urlProvider)
        {
            // The navigator is required, and only OpenFeaturePage uses it.
            _viewNavigator = Guard.EnsureIsNotNull(viewNavigator);
        }
        
        protected override void OpenFeaturePage()
        {
            // Runs only when the base's main command can execute, which means the task state is
            // Warning.
            _viewNavigator.ShowDuplicateFilesFromTotalScan(EmptyPurchaseScenario.Instance);
        }
    }
}
