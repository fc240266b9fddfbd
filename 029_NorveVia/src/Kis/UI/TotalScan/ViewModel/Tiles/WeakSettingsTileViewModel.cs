/*
 * Shows how many weak settings the total scan found and drives the single action button. The
 * constructor fetches the WeakSettings task; while the tile is active, its state events feed
 * UpdateData, which copies the state into ScanState and re-raises button visibility. The main
 * command dispatches on that cached ScanState instead of querying the task. There is no additional
 * command.
 */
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
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    public sealed partial class WeakSettingsTileViewModel : ScanActionTileBase
    {
        public WeakSettingsTileViewModel(IViewNavigator viewNavigator,
                                        TotalScanService totalScanService,
                                        ITileVisibilityProviderFactory tileVisibilityProviderFactory,
                                        FeaturePromoModeSelector promoModeSelector,
                                        IProductFeaturesProvider featuresProvider,
                                        IFeatureAvailableTiersProvider featureAvailableTiersProvider,
                                        PurchaseScenarioHolder purchaseScenarioHolder,
                                        ProductUrlProvider urlProvider)
            : base(scanTaskType: TotalScanTaskType.WeakSettings,
                   featureId: FeatureId.WeakSettings,
                   cardId: NorveVia.Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType.WeakSettings,
                   tileVisibilityProviderFactory: tileVisibilityProviderFactory,
                   promoModeSelector: promoModeSelector,
                   featuresProvider: featuresProvider,
                   featureAvailableTiersProvider: featureAvailableTiersProvider,
                   purchaseScenarioHolder: purchaseScenarioHolder,
                   urlProvider: urlProvider)
        {
            Guard.ArgumentIsNotNull(totalScanService);
            // The cast requires the task returned for WeakSettings to be a WeakSettingsTask.
            _weakSettingsTask = (WeakSettingsTask)totalScanService.GetTotalScanTask(TotalScanTaskType.WeakSettings);

            MainCommand = new DelegateCommand(() =>
            {
                // Logs the state before dispatching, so the trace also records the case that
                // throws below.
                Tracer.TraceInformation($"Total scan Weak settings command executed with state {ScanState}");
                // Dispatch uses ScanState, the copy taken in UpdateData, so it reflects the last
                // observed task state.
                switch(ScanState)
                {
                    case ScanTaskState.Failed:
                        // A failed scan is rerun by starting the task again.
                        _weakSettingsTask.Start();
                        break;
                    case ScanTaskState.Succeeded:
                        viewNavigator.ShowWeakSettingsList();
                        break;
                    default:
                        // Any other state, such as InProgress, is treated as unexpected and
                        // throws.
                        throw new UnexpectedValueException(ScanState);
                }
            });
        }

        public override ICommand MainCommand { get; }
        /// <summary>
        /// Only a succeeded scan shows the button, matching the Succeeded branch of the main
        /// command.
        /// </summary>
        public override bool IsMainCommandVisible => _weakSettingsTask.State == ScanTaskState.Succeeded;
        public override ICommand AdditionalCommand => null;
        public override bool IsAdditionalCommandVisible => false;
        /// <summary>
        /// Read from the task on each access.
        /// </summary>
        public int WeakSettingsCount => _weakSettingsTask.WeakSettingsCount;
        public TaskSuccessDetailedState SuccessState => _weakSettingsTask.SuccessState;

        protected override void ActivateCore()
        {
            base.ActivateCore();
            _weakSettingsTask.TaskStateChanged += OnScanTaskStateChanged;
            // Syncs at once because state changes made while the tile was inactive were not
            // observed.
            UpdateData();
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            _weakSettingsTask.TaskStateChanged -= OnScanTaskStateChanged;
        }

        private void OnScanTaskStateChanged(TotalScanTaskType type, ScanTaskState state) => UpdateData();

        private void UpdateData()
        {
            ScanState = _weakSettingsTask.State;
            RaisePropertyChanged(nameof(IsMainCommandVisible));
        }
    }
}
