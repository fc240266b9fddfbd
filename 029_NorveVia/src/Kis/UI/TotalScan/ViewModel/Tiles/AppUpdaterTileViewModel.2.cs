/*
 * Drives the app-updater tile of the total scan from the AppUpdaterTask's state. While active, it
 * listens for the task's state changes, copies each state into ScanState and raises notifications
 * for the success state and both command visibilities. The main command opens either a purchase
 * promo or the third-party updates view, depending on promo state. The additional command clears
 * the task's results and refreshes the tile.
 */
using System.Windows.Input;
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
    public sealed partial class AppUpdaterTileViewModel :
        ScanActionTileBase
    {
        public AppUpdaterTileViewModel(
            IViewNavigator viewNavigator,
            TotalScanService totalScanService,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider featuresProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ProductUrlProvider urlProvider)
            : base(
                TotalScanTaskType.AppUpdater,
                Platform.UI.Shell.Services.FeatureId.Fm_Common_AppUpdater,
                Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType.AppUpdaterTile,
                tileVisibilityProviderFactory,
                promoModeSelector,
                featuresProvider,
                featureAvailableTiersProvider,
                purchaseScenarioHolder,
                urlProvider)
        {
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);

            // The cast expects the service to return an AppUpdaterTask for this type; any other
            // task throws here during construction.
            _updaterTask = (AppUpdaterTask)totalScanService.GetTotalScanTask(TotalScanTaskType.AppUpdater);

            // The can-execute check reads IsMainCommandVisible, and it is only re-queried when
            // UpdateProperties raises RaiseCanExecuteChanged.
            _actionCommand = new DelegateCommand(ExecuteAction, () => IsMainCommandVisible);
            AdditionalCommand = new DelegateCommand(() =>
                {
                    _updaterTask.ResetResults();
                    UpdateProperties();
                });
        }

        public TaskSuccessDetailedState SuccessState => _updaterTask.SuccessState;

        public override ICommand MainCommand => _actionCommand;

        /// <summary>
        /// Example: Topical always shows the command; StartFailed shows it only in promo state,
        /// where it leads to the purchase promo.
        /// </summary>
        public override bool IsMainCommandVisible =>
            _updaterTask.State == ScanTaskState.Topical
            || (_updaterTask.State == ScanTaskState.StartFailed && IsInPromoState);

        /// <summary>
        /// Resetting results is offered only for topical results outside promo state.
        /// </summary>
        public override bool IsAdditionalCommandVisible =>
            !IsInPromoState && _updaterTask.State == ScanTaskState.Topical;

        protected override void ActivateCore()
        {
            base.ActivateCore();
            // Subscribing after base activation and then calling UpdateData shows the current
            // state even if no change event ever arrives.
            _updaterTask.TaskStateChanged += OnTaskStateChanged;

            UpdateData();
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            // Unsubscribing stops a deactivated tile from reacting to task changes.
            _updaterTask.TaskStateChanged -= OnTaskStateChanged;
        }

        private void OnTaskStateChanged(TotalScanTaskType type, ScanTaskState state) => UpdateData();

        private void UpdateData()
        {
            ScanState = _updaterTask.State;
            UpdateProperties();
        }

        private void UpdateProperties()
        {
            // Raised along with the notifications because the main command's can-execute depends
            // on IsMainCommandVisible.
            _actionCommand.RaiseCanExecuteChanged();

            RaisePropertyChanged(nameof(SuccessState));
            RaisePropertyChanged(nameof(IsMainCommandVisible));
            RaisePropertyChanged(nameof(IsAdditionalCommandVisible));
        }

        /// <summary>
        /// The branch is chosen by IsInPromoState at execution time: in promo state a purchase
        /// scenario from the base class goes to the promo view, otherwise the third-party updates
        /// view opens.
        /// </summary>
        private void ExecuteAction()
        {
            if (IsInPromoState)
            {
                var scenario = CreatePurchaseScenarioForPrimaryCommand();
                _viewNavigator.ShowExtendProtectionPromo(scenario);
            }
            else
            {
                _viewNavigator.ShowThirdPartyUpdates();
            }
        }
    }
}
