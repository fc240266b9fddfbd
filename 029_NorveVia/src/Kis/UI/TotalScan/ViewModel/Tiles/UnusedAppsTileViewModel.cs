/*
 * Shows the unused-programs result of the total scan and routes its buttons. The constructor
 * fetches the UnUsedApp task and builds two commands: the main one opens either the purchase promo
 * or the old-programs view, and the additional one resets the task results. While the tile is
 * active, task state events copy the new state into ScanState and re-raise the visibility and
 * success properties.
 */
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    public sealed partial class UnusedAppsTileViewModel : ScanActionTileBase
    {
        public UnusedAppsTileViewModel(ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            IProductFeaturesProvider featuresProvider, IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            IViewNavigator viewNavigator, FeaturePromoModeSelector promoModeSelector, PurchaseScenarioHolder purchaseScenarioHolder,
            TotalScanService totalScanService, ProductUrlProvider urlProvider)
            : base(
                scanTaskType: TotalScanTaskType.UnUsedApp,
                featureId: FeatureId.OldProgramsControl,
                cardId: NorveVia.Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType.OldProgramsControl,
                tileVisibilityProviderFactory: tileVisibilityProviderFactory,
                promoModeSelector: promoModeSelector,
                featuresProvider: featuresProvider,
                featureAvailableTiersProvider: featureAvailableTiersProvider,
                purchaseScenarioHolder: purchaseScenarioHolder,
                urlProvider: urlProvider)
        {
            // The cast requires the returned task to be an UnusedAppsScanTask.
            _unusedAppsScanTask = (UnusedAppsScanTask)Guard.EnsureIsNotNull(totalScanService.GetTotalScanTask(TotalScanTaskType.UnUsedApp));

            MainCommand = new DelegateCommand(() =>
            {
                if (IsInPromoState)
                {
                    // Promo state is read when the command runs, so the branch follows the tile's
                    // current promo state.
                    viewNavigator.ShowExtendProtectionPromo(CreatePurchaseScenarioForPrimaryCommand());
                }
                else
                {
                    viewNavigator.ShowOldPrograms();
                }
            });
            AdditionalCommand = new DelegateCommand(() =>
            {
                _unusedAppsScanTask.ResetResults();
                // Re-raises the dependent properties right after the reset so the view re-reads
                // success and button visibility without waiting for a state event.
                UpdateProperties();
            });
        }

        public TaskSuccessDetailedState SuccessState => _unusedAppsScanTask.SuccessState;
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the button shows for a succeeded scan, or for one
        /// in progress only while in promo state.
        /// </summary>
        public override bool IsMainCommandVisible => _unusedAppsScanTask.State is ScanTaskState.Succeeded || _unusedAppsScanTask.State is ScanTaskState.InProgress && IsInPromoState;
        /// <summary>
        /// The reset button never appears in promo state.
        /// </summary>
        public override bool IsAdditionalCommandVisible => IsInPromoState == false && _unusedAppsScanTask.State is ScanTaskState.Succeeded;

        protected override void ActivateCore()
        {
            base.ActivateCore();
            _unusedAppsScanTask.TaskStateChanged += OnTaskStateChanged;
            // Replays the current state through the handler because changes made while the tile
            // was inactive were not observed.
            OnTaskStateChanged(_scanTaskType, _unusedAppsScanTask.State);
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            _unusedAppsScanTask.TaskStateChanged -= OnTaskStateChanged;
        }

        private void OnTaskStateChanged(TotalScanTaskType taskType, ScanTaskState taskState)
        {
            ScanState = taskState;
            UpdateProperties();
        }

        private void UpdateProperties()
        {
            RaisePropertyChanged(nameof(SuccessState));
            RaisePropertyChanged(nameof(IsMainCommandVisible));
            RaisePropertyChanged(nameof(IsAdditionalCommandVisible));
        }
    }
}
