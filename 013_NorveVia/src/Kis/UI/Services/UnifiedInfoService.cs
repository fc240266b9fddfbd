/*
 * Unified product info for this edition: it feeds scan progress into the inherited ProgressInfo
 * and reports itself as not KES. The scan info service is created only when the finalization stage
 * continues. From then on, its state and progress events copy IsProgressDisplayed and
 * CompletionPercent into ProgressInfo, trace the result and raise ProductInfoChanged.
 */
namespace NorveVia.Kis.UI.Services
{
    using System;
    using Bootstrapping;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NotificationCenter;
    using Platform.UI.Shell.ProgressTaskBar;

    public sealed class UnifiedInfoService: BaseUnifiedInfoService
    {
        private IScanInfoProviderService _scanInfoProviderService;

        public UnifiedInfoService(NotificationsProvider provider, FinalizationActionsStageBase finalizationActionsStage, Func<IScanInfoProviderService> scanInfoProviderServiceFactory): base(provider)
        {
            Guard.ArgumentIsNotNull(finalizationActionsStage, nameof(finalizationActionsStage));
            Guard.ArgumentIsNotNull(scanInfoProviderServiceFactory, nameof(scanInfoProviderServiceFactory));

            // Until this continuation runs, ProgressInfo receives nothing from the scan service,
            // and _scanInfoProviderService stays null.
            finalizationActionsStage.ContinueWith(() =>
            {
                _scanInfoProviderService = scanInfoProviderServiceFactory();
                _scanInfoProviderService.StateChanged += (sender, args) =>
                {
                    // A state change updates only IsExecuting, and a progress change updates only
                    // Progress; each then traces and raises ProductInfoChanged.
                    ProgressInfo.IsExecuting = _scanInfoProviderService.IsProgressDisplayed;
                    Tracer.TraceMethodInfo(ProgressInfo.GetLog());
                    RaiseProductInfoChanged();
                };
                _scanInfoProviderService.ProgressStateChanged += (sender, eventArgs) =>
                {
                    ProgressInfo.Progress = _scanInfoProviderService.CompletionPercent;
                    Tracer.TraceMethodInfo(ProgressInfo.GetLog());
                    RaiseProductInfoChanged();
                };
                // The current values are copied once after the handlers are attached. This initial
                // copy raises no ProductInfoChanged.
                ProgressInfo.IsExecuting = _scanInfoProviderService.IsProgressDisplayed;
                ProgressInfo.Progress = _scanInfoProviderService.CompletionPercent;
            });
        }

        #region Overrides of BaseUnifiedInfoService

        public override bool IsKes => false;

        #endregion
    }
}
