/*
 * Drives the total-scan tile for third-party application updates by mirroring the AppUpdater scan
 * task into bindable state. The constructor fetches the shared task from TotalScanService and
 * builds both commands. ActivateCore subscribes to the task's state events and DeactivateCore
 * unsubscribes, so updates flow only while the tile is active. Each state change runs UpdateData,
 * which copies the task state into ScanState and re-raises the visibility, success and can-execute
 * notifications. The main command opens either the purchase promo or the third-party updates view,
 * depending on promo state.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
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

namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    public sealed partial class AppUpdaterTileViewModel : ScanActionTileBase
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
                scanTaskType: TotalScanTaskType.AppUpdater,
                featureId: FeatureId.ThirdPartyUpdates,
                cardId: NorveVia.Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType.AppUpdater,
                tileVisibilityProviderFactory: tileVisibilityProviderFactory,
                promoModeSelector: promoModeSelector,
                featuresProvider: featuresProvider,
                featureAvailableTiersProvider: featureAvailableTiersProvider,
                purchaseScenarioHolder: purchaseScenarioHolder,
                urlProvider: urlProvider)
        {
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            // The cast requires the service to return an AppUpdaterTask for this task type; a task
            // of any other type throws InvalidCastException here.
            _updaterTask = (AppUpdaterTask)totalScanService.GetTotalScanTask(TotalScanTaskType.AppUpdater);

            // IsMainCommandVisible also serves as the can-execute check, which is why
            // UpdateProperties calls RaiseCanExecuteChanged whenever visibility may change.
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
        /// &amp;&amp; binds tighter than ||, so the button shows for a succeeded scan, or for one
        /// in progress only while in promo state; every other state hides it.
        /// </summary>
        public override bool IsMainCommandVisible => _updaterTask.State is ScanTaskState.Succeeded || _updaterTask.State is ScanTaskState.InProgress && IsInPromoState;
        public override bool IsAdditionalCommandVisible => !IsInPromoState && _updaterTask.State is ScanTaskState.Succeeded;

        protected override void ActivateCore()
        {
            base.ActivateCore();
            _updaterTask.TaskStateChanged += OnTaskStateChanged;

            // Syncs at once because no events were received while the tile was inactive, so the
            // task may have changed state in between.
            UpdateData();
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();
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
            _actionCommand.RaiseCanExecuteChanged();
            RaisePropertyChanged(nameof(SuccessState));
            RaisePropertyChanged(nameof(IsMainCommandVisible));
            RaisePropertyChanged(nameof(IsAdditionalCommandVisible));
        }

        /// <summary>
        /// IsInPromoState is read when the command runs, so the branch follows the tile's current
        /// promo state.
        /// </summary>
        private void ExecuteAction()
        {
            if (IsInPromoState)
            {
                _viewNavigator.ShowExtendProtectionPromo(CreatePurchaseScenarioForPrimaryCommand());
            }
            else
            {
                _viewNavigator.ShowThirdPartyUpdates();
            }
        }
    }
}
