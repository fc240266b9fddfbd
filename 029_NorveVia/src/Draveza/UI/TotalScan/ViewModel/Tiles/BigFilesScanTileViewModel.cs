/*
 * View model for the big-files tile on the total scan page. It passes the BigFilesScanning task
 * type and the BigFiles card type to the shared files-scan base, which handles state, progress and
 * reset. On top of that, it exposes the task's minimum search size and refreshes that binding
 * while the tile is active. Its main command opens the big-files view.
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
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.TotalScan.ViewModel.Tiles.Banner;
using NorveVia.Kis.UI.TotalScan.ViewModel.Tiles.Common;

namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    public sealed class BigFilesScanTileViewModel : FilesScanTileViewModelBase
	{
        private readonly ViewNavigator _viewNavigator;

        public BigFilesScanTileViewModel(
            ProductType productType, 
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector, 
            IProductFeaturesProvider featuresProvider,
	        IFeatureAvailableTiersProvider featureAvailableTiersProvider,
	        PurchaseScenarioHolder purchaseScenarioHolder,
            TotalScanService totalScanService, 
            ViewNavigator viewNavigator,
            ProductUrlProvider urlProvider)
            : base(TotalScanTaskType.BigFilesScanning, FeatureCardTileType.BigFiles, productType, tileVisibilityProviderFactory,
                promoModeSelector, featuresProvider, featureAvailableTiersProvider, purchaseScenarioHolder, totalScanService, urlProvider)
        {
            // Kept for OpenFeaturePage, which is the only member that uses it.
            _viewNavigator = Guard.EnsureIsNotNull(viewNavigator);
        }

        /// <summary>
        /// The base only ensures a TotalScanFilesTaskBase, so this cast requires the task
        /// registered for BigFilesScanning to be a BigFilesScanTask.
        /// </summary>
        public ulong MinimumSearchSize => ((BigFilesScanTask) _serviceScanTask).MinimumSearchSize;

        protected override void ActivateCore()
        {
            ((BigFilesScanTask) _serviceScanTask).MinimumSearchSizeChanged += OnMinimumSearchSizeChanged;
            // Raised once right away, because changes made while the tile was inactive and
            // unsubscribed were never reported.
            OnMinimumSearchSizeChanged();
            base.ActivateCore();
        }

        protected override void DeactivateCore()
        {
            ((BigFilesScanTask) _serviceScanTask).MinimumSearchSizeChanged -= OnMinimumSearchSizeChanged;
            base.DeactivateCore();
        }
        
        private void OnMinimumSearchSizeChanged()
        {
            RaisePropertyChanged(nameof(MinimumSearchSize));
        }
        
        protected override void OpenFeaturePage()
        {
            // Reached through the base's main command, which can execute only while the task state
            // is Warning.
            _viewNavigator.ShowBigFilesFromTotalScan(EmptyPurchaseScenario.Instance);
        }
    }
}
