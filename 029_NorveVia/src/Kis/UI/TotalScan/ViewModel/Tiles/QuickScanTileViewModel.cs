/*
 * Shows the quick scan task as a tile. The constructor gets the quick scan task from
 * TotalScanService and wraps it in a ScanTaskViewModel. While the tile is active, state-change
 * events from either the wrapper or the service task lead to UpdateData. UpdateData copies the
 * service task's state into ScanState, so the tile's main command, which shows scan results, is
 * visible only once the scan has completed. Activation subscribes and refreshes at once, and
 * deactivation removes the same handlers. The tile has no additional command.
 */
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks;
using NorveVia.UI.Framework.Guards;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    public sealed class QuickScanTileViewModel : ScanActionTileBase
    {
        private readonly UI.Services.TotalScan.ScanTasks.QuickScanTask _serviceScanTask;

        public QuickScanTileViewModel(
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            Platform.UI.Shell.Services.ProductFeatures.FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider featuresProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder,
            Platform.UI.Scan.ViewModel.ScanTaskViewModelFactory scanTaskViewModelFactory,
            Services.TotalScan.TotalScanService totalScanService,
            ProductUrlProvider urlProvider)
            : base(
                Platform.UI.Shell.TotalScan.TotalScanTaskType.QuickScan,
                Platform.UI.Shell.Services.FeatureId.Tile_QuickScan,
                Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType.TotalScan_QucickScan,
                tileVisibilityProviderFactory,
                promoModeSelector,
                featuresProvider,
                featureAvailableTiersProvider,
                purchaseScenarioHolder,
                urlProvider)
        {
            Guard.ArgumentIsNotNull(totalScanService);
            Guard.ArgumentIsNotNull(scanTaskViewModelFactory);

            // The task is stored as the concrete QuickScanTask type, so its State and
            // TaskStateChanged can be used directly by UpdateData and the activation methods.
            _serviceScanTask = Guard.EnsureIsInstanceOfType<UI.Services.TotalScan.ScanTasks.QuickScanTask>(
                totalScanService.GetTotalScanTask(Platform.UI.Shell.TotalScan.TotalScanTaskType.QuickScan));

            // The wrapper is built once and kept for the tile's lifetime; MainCommand hands off to
            // its ShowScanResults.
            ScanTask = Guard.EnsureIsNotNull(scanTaskViewModelFactory.CreateScanTaskViewModel(_serviceScanTask));
        }

        public Platform.UI.Scan.ViewModel.ScanTaskViewModel ScanTask { get; }

        public override ICommand MainCommand => ScanTask.ShowScanResults;
        /// <summary>
        /// Only Completed shows the command. Any other state hides it, including the None state the
        /// base class starts with.
        /// </summary>
        public override bool IsMainCommandVisible => ScanState == Platform.UI.Shell.TotalScan.ScanTaskState.Completed;

        public override ICommand? AdditionalCommand => null;
        public override bool IsAdditionalCommandVisible => false;

        protected override void ActivateCore()
        {
            base.ActivateCore();

            // The wrapper and the service task raise events with different signatures, so the two
            // OnScanTaskStateChanged overloads below exist. DeactivateCore must remove both of
            // them.
            ScanTask.TaskStateChanged += OnScanTaskStateChanged;
            _serviceScanTask.TaskStateChanged += OnScanTaskStateChanged;

            // Refreshes at once, so the tile shows a state reached while it was inactive instead
            // of waiting for the next event.
            UpdateData();
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();

            ScanTask.TaskStateChanged -= OnScanTaskStateChanged;
            _serviceScanTask.TaskStateChanged -= OnScanTaskStateChanged;
        }

        /// <summary>
        /// Both overloads ignore their arguments and re-read the state from the service task.
        /// Either event therefore gives the same result.
        /// </summary>
        private void OnScanTaskStateChanged(object? sender, EventArgs e) => UpdateData();
        private void OnScanTaskStateChanged(Platform.UI.Shell.TotalScan.TotalScanTaskType type, Platform.UI.Shell.TotalScan.ScanTaskState state) => UpdateData();

        private void UpdateData()
        {
            ScanState = _serviceScanTask.State;

            RaisePropertyChanged(nameof(ScanState));
            // IsMainCommandVisible is computed from ScanState and has no setter, so its change has
            // to be announced here.
            RaisePropertyChanged(nameof(IsMainCommandVisible));
            RaisePropertyChanged(nameof(ScanTask));
        }
    }
}
