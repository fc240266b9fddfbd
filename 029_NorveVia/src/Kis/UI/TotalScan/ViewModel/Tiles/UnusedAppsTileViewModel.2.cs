/*
 * Presents the unused-apps tile of the total scan from UnusedAppsScanTask. While active, it
 * follows the task's state changes, copies each new state into ScanState and raises notifications
 * for the success state and the two command visibilities. The main command opens a purchase promo
 * in promo state and the old-programs view otherwise. The additional command clears the task's
 * results and refreshes the notifications.
 */
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    public sealed partial class UnusedAppsTileViewModel :
        ScanActionTileBase
    {
        public UnusedAppsTileViewModel(
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            IProductFeaturesProvider featuresProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            IViewNavigator viewNavigator,
            FeaturePromoModeSelector promoModeSelector,
            PurchaseScenarioHolder purchaseScenarioHolder,
            TotalScanService totalScanService,
            ProductUrlProvider urlProvider)
            : base(
                TotalScanTaskType.UnUsedApp,
                Platform.UI.Shell.Services.FeatureId.Fc_Cleaning_UnusedApps,
                Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType.UnusedAppsTile,
                tileVisibilityProviderFactory,
                promoModeSelector,
                featuresProvider,
                featureAvailableTiersProvider,
                purchaseScenarioHolder,
                urlProvider)
        {
            // The lookup result is checked for null before the cast; a task of another type still
            // fails the cast and throws during construction.
            _unusedAppsScanTask = (UnusedAppsScanTask)Guard.EnsureIsNotNull(totalScanService.GetTotalScanTask(TotalScanTaskType.UnUsedApp));

            // The promo check runs at execution time, so it follows later changes of
            // IsInPromoState; viewNavigator is captured by the lambda rather than stored in a
            // field.
            MainCommand = new DelegateCommand(() =>
                {
                    if (IsInPromoState)
                    {
                        var scenario = CreatePurchaseScenarioForPrimaryCommand();
                        viewNavigator.ShowExtendProtectionPromo(scenario);
                    }
                    else
                    {
                        viewNavigator.ShowOldPrograms();
                    }
                });
            // ScanState is not touched here; it changes only through OnTaskStateChanged.
            AdditionalCommand = new DelegateCommand(() =>
                {
                    _unusedAppsScanTask.ResetResults();
                    UpdateProperties();
                });
        }

        public TaskSuccessDetailedState SuccessState => _unusedAppsScanTask.SuccessState;

        /// <summary>
        /// Example: StartFailed outside promo state hides the command; in promo state it stays
        /// visible so the purchase promo can be reached.
        /// </summary>
        public override bool IsMainCommandVisible =>
            _unusedAppsScanTask.State == ScanTaskState.Topical
            || (_unusedAppsScanTask.State == ScanTaskState.StartFailed && IsInPromoState);

        /// <summary>
        /// Resetting results is offered only for topical results outside promo state.
        /// </summary>
        public override bool IsAdditionalCommandVisible => !IsInPromoState && _unusedAppsScanTask.State == ScanTaskState.Topical;

        protected override void ActivateCore()
        {
            base.ActivateCore();
            _unusedAppsScanTask.TaskStateChanged += OnTaskStateChanged;

            var taskState = _unusedAppsScanTask.State;
            // Calling the handler directly with the current state brings the tile up to date
            // without waiting for a change event.
            OnTaskStateChanged(_scanTaskType, taskState);
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            // Unsubscribing stops a deactivated tile from reacting to task changes.
            _unusedAppsScanTask.TaskStateChanged -= OnTaskStateChanged;
        }

        private void OnTaskStateChanged(TotalScanTaskType taskType, ScanTaskState taskState)
        {
            // Both the state event and ActivateCore come through here, so ScanState always matches
            // the last state seen.
            ScanState = taskState;

            UpdateProperties();
        }

        /// <summary>
        /// No RaiseCanExecuteChanged is needed here, as MainCommand is created without a
        /// can-execute predicate.
        /// </summary>
        private void UpdateProperties()
        {
            RaisePropertyChanged(nameof(SuccessState));
            RaisePropertyChanged(nameof(IsMainCommandVisible));
            RaisePropertyChanged(nameof(IsAdditionalCommandVisible));
        }
    }
}
