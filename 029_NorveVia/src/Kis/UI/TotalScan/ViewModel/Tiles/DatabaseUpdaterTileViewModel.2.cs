/*
 * Presents the database-updater tile of the total scan from DatabaseUpdaterTask. The main command
 * is not created here; it is fetched from UpdaterStatusBarViewModel for the task's current
 * DetailedStatusState, so it changes when that state does, and there is no additional command. On
 * each task state change, UpdateData copies the scan state, derives ActionType from the detailed
 * state and raises notifications for the task values exposed here. ActionType also extends the
 * command technical id when the main command is an update.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Protection.ViewModel.Updater;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks;
using NorveVia.Kis.UI.Services.Updater;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    public sealed partial class DatabaseUpdaterTileViewModel :
        ScanActionTileBase,
        ICommandTechnicalIdModifier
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
                TotalScanTaskType.DatabaseUpdater,
                Platform.UI.Shell.Services.FeatureId.Fm_OldTechnologies,
                Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType.UpdaterTile,
                tileVisibilityProviderFactory,
                promoModeSelector,
                featuresProvider,
                featureAvailableTiersProvider,
                purchaseScenarioHolder,
                urlProvider)
        {
            // totalScanService is only checked and used once; only the task it returns is stored.
            Guard.EnsureArgumentIsNotNull(totalScanService);
            _updaterStatusBarViewModel = Guard.EnsureArgumentIsNotNull(updaterStatusBarViewModel);

            _databaseUpdaterTask = (DatabaseUpdaterTask)totalScanService.GetTotalScanTask(TotalScanTaskType.DatabaseUpdater);
        }

        /// <summary>
        /// Evaluated on every read, so it follows DetailedStatusState; UpdateData raises
        /// MainCommand so bindings read it again.
        /// </summary>
        public override ICommand MainCommand => _updaterStatusBarViewModel.GetCommand(DetailedStatusState);

        /// <summary>
        /// Example: a task that is neither Topical nor NotTopical still shows the command when the
        /// detailed state is OldBasesInGracePeriod.
        /// </summary>
        public override bool IsMainCommandVisible =>
            _databaseUpdaterTask.State is ScanTaskState.Topical or ScanTaskState.NotTopical ||
            DetailedStatusState == UpdaterStatusState.OldBasesInGracePeriod;

        public override ICommand AdditionalCommand => null;

        public override bool IsAdditionalCommandVisible => false;

        /// <summary>
        /// These pass-through values are read from the task on every access and hold no copy of
        /// their own.
        /// </summary>
        public UpdaterStatusState DetailedStatusState => _databaseUpdaterTask.DetailedStatusState;

        public bool NeedActionsForPatch => _databaseUpdaterTask.NeedActionsForPatch;

        public bool IsUpdateOrRollbackIsRunning => _databaseUpdaterTask.IsUpdateOrRollbackIsRunning;

        public MspInstallStatus PatchInstallStatus => _databaseUpdaterTask.PatchInstallStatus;

        /// <summary>
        /// Compares by reference against MainCommand as evaluated now, and appends the action type
        /// only when it is Update, so restart actions and other commands keep their technical id
        /// unchanged.
        /// </summary>
        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(
            CommandInfo command,
            TechnicalIdBuilder builder)
        {
            if (command.Command == MainCommand && ActionType == DatabaseUpdaterActionType.Update)
            {
                builder.AppendCommandTypeEnum(ActionType);
            }
        }

        protected override void ActivateCore()
        {
            base.ActivateCore();

            // Subscribing after base activation and then calling UpdateData shows the current
            // state before any change event.
            _databaseUpdaterTask.TaskStateChanged += OnScanTaskStateChanged;

            UpdateData();
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            _databaseUpdaterTask.TaskStateChanged -= OnScanTaskStateChanged;
        }

        private void OnScanTaskStateChanged(TotalScanTaskType type, ScanTaskState state) => UpdateData();

        /// <summary>
        /// Runs both on activation and on each task state change, so the tile and ActionType are
        /// refreshed from the task each time.
        /// </summary>
        private void UpdateData()
        {
            ScanState = _databaseUpdaterTask.State;
            // ActionType is recomputed before the notifications, since ModifyCommandTechnicalId
            // reads it.
            UpdateActionType();

            RaisePropertyChanged(nameof(DetailedStatusState));
            RaisePropertyChanged(nameof(NeedActionsForPatch));
            RaisePropertyChanged(nameof(PatchInstallStatus));
            RaisePropertyChanged(nameof(MainCommand));
            RaisePropertyChanged(nameof(IsMainCommandVisible));
        }

        private void UpdateActionType()
        {
            // Example: UpdatedAndRebootNeeded maps to RestartPc and OldBases maps to Update; any
            // state not listed maps to None.
            ActionType = DetailedStatusState switch
                {
                    UpdaterStatusState.UpdatedAndProductRestartNeeded => DatabaseUpdaterActionType.RestartApplication,
                    UpdaterStatusState.UpdatedAndRebootNeeded => DatabaseUpdaterActionType.RestartPc,

                    UpdaterStatusState.ActualBases
                        or UpdaterStatusState.CorruptedBases
                        or UpdaterStatusState.VeryOldBases
                        or UpdaterStatusState.OldBases
                        or UpdaterStatusState.OldBasesInGracePeriod
                        or UpdaterStatusState.SomeBasesNeedUpdate => DatabaseUpdaterActionType.Update,

                    _ => DatabaseUpdaterActionType.None,
                };
        }
    }
}
