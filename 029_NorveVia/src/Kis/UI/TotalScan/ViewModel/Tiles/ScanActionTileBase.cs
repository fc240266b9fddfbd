/*
 * Base class for TotalScan action tiles. It passes the feature id, the tile type and the fixed
 * "TotalScan" string on to TileViewModelBase. It also stores the task type and keeps a ScanState
 * that subclasses set and views bind to. Subclasses supply a main command and an additional
 * command with their visibility flags. The primary-command purchase scenario is the
 * extend-protection scenario for this tile type.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Purchase;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    [UiEventStatistics]
    public abstract class ScanActionTileBase : TileViewModelBase
    {
        protected readonly Platform.UI.Shell.TotalScan.TotalScanTaskType _scanTaskType;

        private Platform.UI.Shell.TotalScan.ScanTaskState _scanState;

        public abstract ICommand MainCommand { get; }
        public abstract bool IsMainCommandVisible { get; }


        /// <summary>
        /// Nullable, so a tile without a second action can return null, as the quick scan tile
        /// does.
        /// </summary>
        public abstract ICommand? AdditionalCommand { get; }
        public abstract bool IsAdditionalCommandVisible { get; }

        public ScanActionTileBase(
            Platform.UI.Shell.TotalScan.TotalScanTaskType taskType,
            Platform.UI.Shell.Services.FeatureId featureId,
            Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType tileType,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            Platform.UI.Shell.Services.ProductFeatures.FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider featuresProvider,
            Services.Feature.Interfaces.IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder,
            Services.ProductUrlProvider urlProvider)
            : base(
                featureId,
                tileType,
                "TotalScan",
                tileVisibilityProviderFactory,
                promoModeSelector,
                featuresProvider,
                featureAvailableTiersProvider,
                purchaseScenarioHolder,
                urlProvider)
        {
            _scanTaskType = taskType;
            // Until a subclass's first update, ScanState reads None. The quick scan tile then
            // hides its main command, and the home network tile selects no network.
            _scanState = Platform.UI.Shell.TotalScan.ScanTaskState.None;
        }

        public Platform.UI.Shell.TotalScan.ScanTaskState ScanState
        {
            get => _scanState;
            // Only subclasses can change the state; SetProperty updates the backing field.
            protected set => SetProperty(ref _scanState, value);
        }

        /// <summary>
        /// The home network tile passes this scenario to the extend-protection promo for its
        /// SellScreen action.
        /// </summary>
        protected override NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario CreatePurchaseScenarioForPrimaryCommand() =>
            PurchaseScenarioTypes.CreateExtendProtectionScenarioForTotalScanFeatureTile(PurchaseScenarioHolder, TileType);
    }
}
