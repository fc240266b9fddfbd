/*
 * Runs one Total Scan task on top of a scan view model. StartAfterPromoCheck subscribes to item
 * status changes and to the service's scan state event, then starts the scan on the UI thread.
 * Each scan state change is mapped to a task State, and the derived class's CalculateState decides
 * the outcome of a completed scan. The scan state subscription is dropped once the scan leaves
 * Initial or Scanning. Stop and ResetState remove both subscriptions only when the task is not in
 * promo mode.
 */
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks
{
    /// <summary>
    /// Базовый класс для задачи сканирования на выполнение Total Scan, определяет общие поведения задачи.
    /// </summary>
    public abstract class ScanApplicationsTaskBase : TotalScanTaskWithPromoModeBase
    {
        private readonly VapmScanViewModel _scanService;

        public ScanApplicationsTaskBase(VapmScanViewModel scanService, TotalScanTaskType taskType,
            FeatureId featureId, FeatureCardTileType tileType, IProductFeaturesProvider productFeaturesProvider,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory, ITimesProvider timesProvider,
            FeaturePromoModeSelector promoModeSelector)
            : base(taskType, featureId, tileType, productFeaturesProvider,
                tileVisibilityProviderFactory, timesProvider, promoModeSelector)
        {
            _scanService = Guard.EnsureArgumentIsNotNull(scanService, null, nameof(scanService));
        }

        public TaskSuccessDetailedState SuccessState { get; private set; }

        public override void StartAfterPromoCheck()
        {
            _tracer.TraceInformation("Start scan task");

            // Clears the result of any earlier run before a new scan begins.
            SuccessState = TaskSuccessDetailedState.None;

            // Both subscriptions are made before TryStart is queued, so the handlers are attached
            // before the scan can start.
            SubscribeToItemsStatusChanged();

            _scanService.ScanStateChanged += OnScanStateChanged;

            // TryStart is posted to the UI thread asynchronously, and this method returns without
            // waiting for it.
            Executers.InUiAsync(() => _scanService.TryStart());
        }

        public override void Stop()
        {
            _tracer.TraceInformation("Stop scan task");

            if (!IsInPromoMode)
            {
                UnsubscribeFromScanState();
                UnsubscribeFromItemsStatusChanged();
            }

            // The scan service is stopped whether or not the task is in promo mode.
            _scanService.Stop();

            base.Stop();
        }

        public override void ResetState()
        {
            if (!IsInPromoMode)
            {
                UnsubscribeFromScanState();
                UnsubscribeFromItemsStatusChanged();
            }

            base.ResetState();
        }

        public void ResetResults()
        {
            _scanService.ResetScan();

            SuccessState = TaskSuccessDetailedState.ResetByUser;
            // Only the results and state are reset; subscriptions are left as they are.
            State = ScanTaskState.ScanReset;
        }

        public abstract void SubscribeToItemsStatusChanged();

        public abstract void UnsubscribeFromItemsStatusChanged();

        public abstract ScanTaskState CalculateState();

        private void OnScanStateChanged(bool isRunning, ScanState oldState, ScanState newState)
        {
            _tracer.TraceInformation($"Internal scan state: old state = {oldState}, new state = {newState}");

            // Unrecognised states fall back to Error. For example, Canceled becomes ScanCanceled
            // and then ends the scan state subscription.
            State = newState switch
            {
                ScanState.ScanCompleted => CalculateState(),
                ScanState.Initial => ScanTaskState.ReadyToScan,
                ScanState.Scaning => ScanTaskState.Scanning,
                ScanState.ScanFail => ScanTaskState.Error,
                ScanState.Canceled => ScanTaskState.ScanCanceled,
                _ => ScanTaskState.Error
            };

            // Runs after State is set, so the final state is recorded before the handler detaches
            // itself.
            UnsubscribeOnScanCompletion(newState);
        }

        /// <summary>
        /// Turns the current State into a success detail: ProblemsFound becomes Fixed and
        /// NoProblemsFound becomes NoProblems. Any other State leaves SuccessState unchanged.
        /// </summary>
        protected void HandleFixedProblems()
        {
            switch (State)
            {
                case ScanTaskState.ProblemsFound:
                    SuccessState = TaskSuccessDetailedState.Fixed;

                    break;
                case ScanTaskState.NoProblemsFound:
                    SuccessState = TaskSuccessDetailedState.NoProblems;

                    break;
            }
        }

        /// <summary>
        /// Only Scanning and Initial keep the handler attached. Completed, failed, canceled and
        /// unknown states remove it, so a later run must go through StartAfterPromoCheck again to
        /// receive state changes.
        /// </summary>
        private void UnsubscribeOnScanCompletion(ScanState scanState)
        {
            switch (scanState)
            {
                case ScanState.Scaning:
                case ScanState.Initial:

                    return;

                // По факту ответственности задачи почиусть за собой за собой подписки на события сервиса сканирования.
                // Но так как оно останавливать сервис сканирования после завершения не будет, оставлять подписку
                // не вижу смысла.
                default:
                    UnsubscribeFromScanState();

                    break;
            }
        }

        private void UnsubscribeFromScanState()
        {
            _scanService.ScanStateChanged -= OnScanStateChanged;
        }
    }
}
