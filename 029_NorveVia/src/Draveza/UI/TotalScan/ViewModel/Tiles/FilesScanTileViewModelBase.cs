/*
 * Shared tile logic for file-scanning tasks. The constructor resolves the task from the total scan
 * service by type. While the tile is active, it mirrors the task's state and progress into
 * bindable properties, and it classifies the outcome once the state is Finished. The main command
 * calls the subclass's OpenFeaturePage. The additional command resets the task's results. Both can
 * execute only in the Warning state, and the additional one is also off for the EssentialWin
 * product. Subclasses that override ActivateCore or DeactivateCore must still call these base
 * versions, or the task events are never attached or detached.
 */
using System.Windows.Input;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Common.ViewModel;
using NorveVia.Kis.UI.Common.ViewModel.Links;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Licensing.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks;
using NorveVia.Kis.UI.TotalScan.ViewModel.Tiles.Banner;
using NorveVia.Kis.UI.TotalScan.ViewModel.Tiles.Common;


namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    public abstract class FilesScanTileViewModelBase : ScanActionTileBase
    {
        /// <summary>
        /// Protected so that subclasses can cast it to their concrete task type.
        /// </summary>
        protected readonly TotalScanFilesTaskBase _serviceScanTask;
        /// <summary>
        /// True only for EssentialWin. When true, the reset command stays hidden and disabled.
        /// </summary>
        private readonly bool _isFreeTier;
        private readonly DelegateCommand _mainCommand;
        private readonly DelegateCommand _additionalCommand;
       
        public FilesScanTileViewModelBase(
            TotalScanTaskType totalScanTaskType,
            FeatureCardTileType featureCardTileType,
            ProductType productType,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory, 
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider featuresProvider, 
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
	        PurchaseScenarioHolder purchaseScenarioHolder,
            TotalScanService totalScanService, 
            ProductUrlProvider urlProvider)
            : base(totalScanTaskType, FeatureId.StorageCleaner, featureCardTileType, 
                tileVisibilityProviderFactory, promoModeSelector, featuresProvider, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider) 
        {
            // The guard requires the task registered for this type to derive from
            // TotalScanFilesTaskBase.
            _serviceScanTask = Guard.EnsureIsInstanceOfType<TotalScanFilesTaskBase>(totalScanService.GetTotalScanTask(totalScanTaskType));
            _isFreeTier = productType == ProductType.EssentialWin;
            // The can-execute checks read the visibility properties. UpdateData must therefore
            // raise CanExecuteChanged whenever the task state changes, or buttons keep stale
            // enabled states.
            _mainCommand = new DelegateCommand(OpenFeaturePage, () => IsMainCommandVisible);
            _additionalCommand = new DelegateCommand(Reset, () => IsAdditionalCommandVisible);
        }

        public override ICommand MainCommand => _mainCommand;

        public override bool IsMainCommandVisible =>
            _serviceScanTask.State == ScanTaskState.Warning;

        public override ICommand AdditionalCommand => _additionalCommand;

        /// <summary>
        /// For example, a Warning state on EssentialWin shows only the main command, while any
        /// other product shows both.
        /// </summary>
        public override bool IsAdditionalCommandVisible =>
            _serviceScanTask.State == ScanTaskState.Warning && _isFreeTier is false;
        
        public double ScanProgress { get; private set; }
        
        public TotalScanTaskProblemsResultType SuccessResultType { get; private set; }

        protected override void ActivateCore()
        {
            base.ActivateCore();
            
            _serviceScanTask.TaskStateChanged += OnScanTaskStateChanged;
            _serviceScanTask.ProgressChanged += OnProgressChanged;
            
            // Events fired while the tile was inactive were missed, so current state and progress
            // are pulled explicitly here.
            UpdateData();
            OnProgressChanged();
            // Called after the handlers are attached, so any state change it raises reaches
            // OnScanTaskStateChanged.
            _serviceScanTask.UpdateFinishedStateAccordingToFilesInfo();
        }
        
        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            
            _serviceScanTask.TaskStateChanged -= OnScanTaskStateChanged;
            _serviceScanTask.ProgressChanged -= OnProgressChanged;
        }
        
        protected abstract void OpenFeaturePage();
        
        private void OnScanTaskStateChanged(TotalScanTaskType type, ScanTaskState state)
        {
            // The type and state arguments are ignored; UpdateData re-reads State from the task
            // itself.
            UpdateData();
        }

        private void UpdateData()
        {
            var serviceScanTaskState = _serviceScanTask.State;

            if (serviceScanTaskState == ScanTaskState.Finished)
            {
                // This runs before ScanState is assigned, so SuccessResultType is already current
                // when the new state is published.
                UpdateSuccessResultType();
            }

            ScanState = serviceScanTaskState;

            Tracer.TraceInformation($"Update files ScanState: {ScanState} (task: {_serviceScanTask.GetType().Name})");

            // Both commands are re-queried, since their can-execute results depend on the state
            // just copied.
            _mainCommand.RaiseCanExecuteChanged();
            _additionalCommand.RaiseCanExecuteChanged();

            RaisePropertyChanged(nameof(IsMainCommandVisible));
            RaisePropertyChanged(nameof(IsAdditionalCommandVisible));
        }
        
        private void UpdateSuccessResultType()
        {
            var hadProblems = _serviceScanTask.HadFilesToProcess;
            var resultsWereReset = _serviceScanTask.ResultsWereReset;
            var allFilesIgnored = _serviceScanTask.AllFilesIgnored;
            Tracer.TraceInformation($"Update success result type: hadProblems={hadProblems}, resultsWereReset={resultsWereReset}, allFilesIgnored={allFilesIgnored}");

            // If there were no files to process, the result is NoProblems whatever the other flags
            // say. Otherwise reset wins over ignored, which wins over found. For example, with all
            // three flags true the result is ResetToEmptyResult.
            if (hadProblems is false)
            {
                SuccessResultType = TotalScanTaskProblemsResultType.NoProblems;
            }
            else
            {
                if (resultsWereReset)
                {
                    SuccessResultType = TotalScanTaskProblemsResultType.ResetToEmptyResult;
                }
                else if (allFilesIgnored)
                {
                    SuccessResultType = TotalScanTaskProblemsResultType.AllFilesIgnored;
                }
                else
                {
                    SuccessResultType = TotalScanTaskProblemsResultType.FoundProblems;
                }
            }
            
            Tracer.TraceInformation($"Updated files SuccessResultType: {SuccessResultType} (task: {_serviceScanTask.GetType().Name})");

            RaisePropertyChanged(nameof(SuccessResultType));
        }
        
        private void OnProgressChanged()
        {
            // The handler takes no arguments, so it copies the value from the task. This lets
            // activation call it directly to sync.
            ScanProgress = _serviceScanTask.Progress;
            RaisePropertyChanged(nameof(ScanProgress));
        }
        
        private void Reset()
        {
            // Reachable only through the additional command. Any resulting state change comes back
            // through TaskStateChanged.
            _serviceScanTask.ResetResults();
        }
    }
}
