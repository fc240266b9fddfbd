/*
 * Wires the product's native event callbacks to UI handlers during bootstrapping. Run sets plain
 * handlers (file advisor, scan requests), then alert handlers, then encryption service
 * subscriptions. Every alert handler goes through AlertEventHandler. It first lets the alert
 * dispatcher produce a RequestResult, then reports the request and that result to the UI
 * statistics sender before returning the result to the product. Encryption services are subscribed
 * only for the encryption features the availability checker reports.
 */
using NorveVia.Kes.UI.Alerts;
using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Kes.UI.Services.Statistics;
using NorveVia.Kes.UI.Scan.Services;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Encryption;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kes.UI.Bootstrapping
{
    public sealed class KesSubscribeOnProductEventsStep : SubscribeOnProductEventsStepBase
    {
        #region Overrides of SubscribeOnProductEventsStepBase

        /// <summary>
        /// Danger value for the alert kinds reported through the generic ProcessCancelableRequest
        /// overload, which takes an explicit danger argument; every such call below passes zero.
        /// </summary>
        private const uint ZeroDetectDanger = 0u;

        /// <summary>
        /// Handlers are installed before the encryption services subscribe; each of the three steps
        /// resolves its own dependencies from Container.
        /// </summary>
        protected override void Run(ProductEvents productEvents)
        {
            SetProductEventsHandlers(productEvents);
            SubscribeToAlertEvents(productEvents);
            SubscribeToEncryptionEvents();
        }

        private void SetProductEventsHandlers(ProductEvents productEvents)
        {
            // Resolved once here and captured by the lambda, so every later file advisor event
            // reuses this navigator.
            var viewNavigator = Container.Resolve<IViewNavigator>();
            productEvents.SetShowFileAdvisorHandler(m => viewNavigator.ShowFileAdvisor(m.PathName));
            // ScanHandler resolves its navigation service on each event rather than once at setup.
            productEvents.SetScanObjectsRequestedHandler(ScanHandler);
        }

        private void SubscribeToEncryptionEvents()
        {
            var checker = Container.Resolve<IEncryptionAvailabilityChecker>();
            // Both flags are read once at setup; a later change in availability does not add or
            // remove subscriptions here.
            bool isFleAvailable = checker.IsFleAvailable;
            bool isFdeAvailable = checker.IsFdeAvailable;

            // Example: with file-level encryption available and full-disk not, this subscribes the
            // crypto container, portable mode, challenge-response and removable drive services,
            // but not the full-disk service.
            if (isFleAvailable)
            {
                Container.Resolve<CryptoContainerService>().Subscribe();
                Container.Resolve<PortableModeService>().Subscribe();
            }

            if (isFdeAvailable)
            {
                Container.Resolve<FullDiskEncryptionService>().Subscribe();
            }

            // Services shared by both encryption kinds, subscribed once if either kind is
            // available.
            if (isFleAvailable || isFdeAvailable)
            {
                Container.Resolve<ChallengeResponseService>().Subscribe();
                Container.Resolve<RemovableDriveService>().Subscribe();
            }
        }

        /// <summary>
        /// Forwards only the profile from the scan request to the started-scan notification.
        /// </summary>
        private void ScanHandler(ProfileAction message)
            => Container.Resolve<StartedScanTaskNavigationService>().ShowUserNotification(message.Profile);

        private void SubscribeToAlertEvents(ProductEvents productEvents)
        {
            // Both are resolved once and captured by every handler below, so all alerts share one
            // dispatcher and one statistics sender.
            var alertDispatcher = Container.Resolve<IKesAlertDispatcher>();
            var uiStatistics = Container.Resolve<KesProductUiStatisticsSender>();

            // Active detect and HIPS requests have dedicated statistics methods. The kinds further
            // down use ProcessCancelableRequest with the alert type as a generic argument and
            // ZeroDetectDanger.
            productEvents.SetActiveDetectActionHandler(
                askObjectAction =>
                              AlertEventHandler(
                                  alertDispatcher.ProcessActiveDetectRequest,
                                  uiStatistics.ProcessActiveDetectRequest,
                                  askObjectAction));

            // The HIPS dispatcher is wrapped in a lambda instead of a method group, but it still
            // receives the request unchanged and returns its result.
            productEvents.SetHipsActionHandler(
                hipsAskObjectAction =>
                              AlertEventHandler(
                                  askAction => alertDispatcher.ProcessHipsRequest(askAction),
                                  uiStatistics.ProcessHipsRequest,
                                  hipsAskObjectAction));

            productEvents.SetCancelableHipsActionHandler(
                hipsAskObjectAction =>
                              AlertEventHandler(
                                  alertDispatcher.ProcessCancelableHipsRequest,
                                  uiStatistics.ProcessCancelableHipsRequest,
                                  hipsAskObjectAction));

            // The statistics lambda adapts the three-argument ProcessCancelableRequest to
            // StatisticsFunc by fixing the danger value to zero.
            productEvents.SetAskCurrentUserToCloseDiskAccessingWindowsHandler(
                askCurrentUserToCloseDiskAccessingWindows =>
                              AlertEventHandler(
                                  alertDispatcher.ProcessCurrentUserToCloseDiskAccessingWindowsRequest,
                                  (action, res) =>
                                      uiStatistics.ProcessCancelableRequest<AskCurrentUserToCloseDiskAccessingWindows>(
                                          action,
                                          res,
                                          ZeroDetectDanger),
                                      askCurrentUserToCloseDiskAccessingWindows));

            productEvents.SetAskObjectPasswordHandler(
                askObjectPassword =>
                              AlertEventHandler(
                                  alertDispatcher.ProcessObjectPasswordRequest,
                                  uiStatistics.ProcessObjectPasswordRequest,
                                  askObjectPassword));

            productEvents.SetAskRemovableHandler(
                askRemovableEncryption =>
                              AlertEventHandler(
                                  alertDispatcher.ProcessAskRemovableEncryption,
                                  (action, res) =>
                                      uiStatistics.ProcessCancelableRequest<AskRemovableEncryption>(
                                          action,
                                          res,
                                          ZeroDetectDanger),
                                      askRemovableEncryption));

            productEvents.SetAttachedDiskEncryptionConfirmHandler(
                attachedDiskEncryptionConfirm =>
                              AlertEventHandler(
                                  alertDispatcher.ProcessAttachedDiskEncryptionConfirm,
                                  (action, res) =>
                                      uiStatistics.ProcessCancelableRequest<AttachedDiskEncryptionConfirm>(
                                          action,
                                          res,
                                          ZeroDetectDanger),
                              attachedDiskEncryptionConfirm));

            productEvents.SetAskRebootConfirmHandler(
                askRebootConfirm =>
                              AlertEventHandler(
                                  alertDispatcher.ProcessAskRebootConfirm,
                                  (action, res) =>
                                      uiStatistics.ProcessCancelableRequest<AskRebootConfirm>(
                                          action,
                                          res,
                                          ZeroDetectDanger),
                              askRebootConfirm));

            productEvents.SetRemovableDeviceRemainsLockedDataHandler(
                removableDeviceRemainsLocked =>
                              AlertEventHandler(
                                  alertDispatcher.ProcessRemovableDeviceRemainsLockedData,
                                  (action, res) =>
                                      uiStatistics.ProcessCancelableRequest<RemovableDeviceRemainsLockedData>(
                                          action,
                                          res,
                                          ZeroDetectDanger),
                                      removableDeviceRemainsLocked));

            // Exit, cloud, migration and license alerts follow the same pattern as the encryption
            // and reboot alerts above: dispatcher result plus zero-danger cancelable statistics.
            productEvents.SetExitProductAlertHandler(
                exitProductAlert =>
                    AlertEventHandler(
                        alertDispatcher.ProcessExitProductAlert,
                        (action, res) =>
                            uiStatistics.ProcessCancelableRequest<ExitProductAlert>(
                                action,
                                res,
                                ZeroDetectDanger),
                     exitProductAlert));

            productEvents.SetKesCloudAlertHandler(
                kesCloudAlert =>
                    AlertEventHandler(
                        alertDispatcher.ProcessKesCloudAlert,
                        (action, res) =>
                            uiStatistics.ProcessCancelableRequest<KesCloudAlert>(
                                action,
                                res,
                                ZeroDetectDanger),
                     kesCloudAlert));

            productEvents.SetForcedMigrationToKartHandler(
                forcedKartMigrationAlert =>
                    AlertEventHandler(
                        alertDispatcher.ProcessForcedMigrationToKartAlert,
                        (action, res) =>
                            uiStatistics.ProcessCancelableRequest<ForcedMigrationToKartAlert>(
                                action,
                                res,
                                ZeroDetectDanger),
                     forcedKartMigrationAlert));

            productEvents.SetPurchaseKesLicenseAlertHandler(
                purchaseKesLicenseAlert =>
                    AlertEventHandler(
                        alertDispatcher.ProcessPurchaseKesLicenseAlert,
                        (action, res) =>
                            uiStatistics.ProcessCancelableRequest<PurchaseKesLicenseAlert>(
                                action,
                                res,
                                ZeroDetectDanger),
                     purchaseKesLicenseAlert));
        }

        /// <summary>
        /// Shape of an alert dispatcher method: it takes the product's request and returns the
        /// RequestResult handed back to the product.
        /// </summary>
        private delegate RequestResult DispatcherFunc<in T>(T s);

        /// <summary>
        /// Shape of a statistics method: it receives the same request plus the result the
        /// dispatcher produced.
        /// </summary>
        private delegate void StatisticsFunc<in T>(T s, RequestResult res);

        /// <summary>
        /// Generic over the request type, so one helper serves every alert kind. It hands the
        /// dispatcher's result back to the product's callback.
        /// </summary>
        private static RequestResult AlertEventHandler<T>(
            DispatcherFunc<T> dispatcherFunc,
            StatisticsFunc<T> statisticsFunc,
            T s)
        {
            var res = dispatcherFunc(s);
            // Statistics run after dispatching because they need the result; if the dispatcher
            // throws, nothing is recorded.
            statisticsFunc(s, res);
            return res;
        }

        #endregion
    }
}
