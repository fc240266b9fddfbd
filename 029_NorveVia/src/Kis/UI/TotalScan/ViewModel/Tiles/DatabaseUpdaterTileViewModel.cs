/*
 * Presents the database-update result in the total scan and delegates its main button to the
 * updater status bar view model. The button's command and visibility derive from the
 * DatabaseUpdater task's detailed status, so every task state event triggers UpdateData, which
 * recomputes ActionType and re-raises the command, status and patch properties. Events are
 * received only between ActivateCore and DeactivateCore. ActionType also tags statistics: when the
 * main command performs an update, its technical id gets the action type appended.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Protection.ViewModel.Updater;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Statistic;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks;
using NorveVia.Kis.UI.Services.Updater;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    public sealed partial class DatabaseUpdaterTileViewModel : ScanActionTileBase, ICommandTechnicalIdModifier
    {
        public DatabaseUpdaterTileViewModel(
            TotalScanService totalScanService,
            UpdaterStatusBarViewModel updaterStatusBarViewModel,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider featuresProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ProductUrlProvider urlProvider)
            : base(
                scanTaskType: TotalScanTaskType.DatabaseUpdater,
                featureId: FeatureId.DatabaseUpdate,
                cardId: NorveVia.Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType.DatabaseUpdater,
                tileVisibilityProviderFactory: tileVisibilityProviderFactory,
                promoModeSelector: promoModeSelector,
                featuresProvider: featuresProvider,
                featureAvailableTiersProvider: featureAvailableTiersProvider,
                purchaseScenarioHolder: purchaseScenarioHolder,
                urlProvider: urlProvider)
        {
            // Only checked here; the service itself is not stored, just the task fetched from it.
            Guard.EnsureArgumentIsNotNull(totalScanService);
            _updaterStatusBarViewModel = Guard.EnsureArgumentIsNotNull(updaterStatusBarViewModel);
            _databaseUpdaterTask = (DatabaseUpdaterTask)totalScanService.GetTotalScanTask(TotalScanTaskType.DatabaseUpdater);
        }

        /// <summary>
        /// A different command object can come back for each status, which is why UpdateData raises
        /// a change for MainCommand itself and not only for its visibility.
        /// </summary>
        public override ICommand MainCommand => _updaterStatusBarViewModel.GetCommand(DetailedStatusState);

        /// <summary>
        /// Shown after a finished scan, successful or failed, and also in the grace-period status
        /// regardless of scan state.
        /// </summary>
        public override bool IsMainCommandVisible =>
            _databaseUpdaterTask.State is ScanTaskState.Succeeded or ScanTaskState.Failed ||
            DetailedStatusState == UpdaterStatusState.OldBasesInGracePeriod;

        public override ICommand AdditionalCommand => null;
        public override bool IsAdditionalCommandVisible => false;

        public UpdaterStatusState DetailedStatusState => _databaseUpdaterTask.DetailedStatusState;
        public bool NeedActionsForPatch => _databaseUpdaterTask.NeedActionsForPatch;
        public bool IsUpdateOrRollbackIsRunning => _databaseUpdaterTask.IsUpdateOrRollbackIsRunning;
        public MspInstallStatus PatchInstallStatus => _databaseUpdaterTask.PatchInstallStatus;

        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // Compared by reference against the current MainCommand, so it matches only the
            // command the status bar returns for the present status.
            if (command.Command == MainCommand && ActionType == DatabaseUpdaterActionType.Update)
            {
                builder.AppendCommandTypeEnum(ActionType);
            }
        }

        protected override void ActivateCore()
        {
            base.ActivateCore();
            _databaseUpdaterTask.TaskStateChanged += OnScanTaskStateChanged;
            // Syncs at once because state changes made while the tile was inactive were not
            // observed.
            UpdateData();
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            _databaseUpdaterTask.TaskStateChanged -= OnScanTaskStateChanged;
        }

        private void OnScanTaskStateChanged(TotalScanTaskType type, ScanTaskState state) => UpdateData();

        private void UpdateData()
        {
            ScanState = _databaseUpdaterTask.State;
            // Runs first so ActionType already matches the new status when the view reacts to the
            // notifications below.
            UpdateActionType();
            RaisePropertyChanged(nameof(DetailedStatusState));
            RaisePropertyChanged(nameof(NeedActionsForPatch));
            RaisePropertyChanged(nameof(PatchInstallStatus));
            RaisePropertyChanged(nameof(MainCommand));
            RaisePropertyChanged(nameof(IsMainCommandVisible));
        }

        private void UpdateActionType()
        {
            // Maps the status to the action the main button performs: for example
            // UpdatedAndRebootNeeded gives RestartPc, the six base-age and corruption states give
            // Update, and any unlisted status gives None.
            ActionType = DetailedStatusState switch
            {
                UpdaterStatusState.UpdatedAndProductRestartNeeded => DatabaseUpdaterActionType.RestartApplication,
                UpdaterStatusState.UpdatedAndRebootNeeded => DatabaseUpdaterActionType.RestartPc,
                UpdaterStatusState.ActualBases or UpdaterStatusState.CorruptedBases or UpdaterStatusState.VeryOldBases or
                UpdaterStatusState.OldBases or UpdaterStatusState.OldBasesInGracePeriod or UpdaterStatusState.SomeBasesNeedUpdate
                    => DatabaseUpdaterActionType.Update,
                _ => DatabaseUpdaterActionType.None,
            };
        }
    }
}
