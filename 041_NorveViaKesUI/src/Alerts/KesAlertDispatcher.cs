/*
 * Routes the product's ask requests to matching alert views and returns each one's RequestResult.
 * Cancelable requests wrap a nested ask action and an id. Each entry point checks or casts the
 * nested action to the type its view expects. It then passes the action and id to base-class
 * helpers such as ProcessAskObjectActionWithTraces and ProcessCancelableAlert. Active-detect
 * processing runs while product exit is locked. Two private queries read shared UI state: the
 * visible windows collection and the view models held in Prism regions.
 */
using System;
using System.Linq;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.Alerts.View;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Alerts.View.Kes.FullDiskEncryption;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Alerts;
using NorveVia.Platform.UI.Alerts.View;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Container;
using NorveVia.UI.Platform.Services.Controls;
using NorveVia.UI.Platform.Views.Proxy.View;
using NorveVia.Kes.UI.Alerts.View.RemovableDrive;
using Prism.Regions;
using NorveVia.Kes.UI.Alerts.View.KartMigration;

namespace NorveVia.Kes.UI.Alerts
{
    /// <summary>
    /// Adds the Kes alert entry points to the platform dispatcher; display and tracing go through
    /// helpers inherited from the base, which receives nearly every constructor dependency.
    /// </summary>
    public sealed class KesAlertDispatcher : PlatformAlertDispatcher, IKesAlertDispatcher
    {
        /// <summary>
        /// Kept locally as well as passed to the base, so that IsAnyWindowActive can enumerate the
        /// open windows.
        /// </summary>
        private readonly VisibleWindows _visibleWindows;
        /// <summary>
        /// In the shown code, only IsAnySettingsModified uses this, to reach the views hosted in
        /// Prism regions.
        /// </summary>
        private readonly IRegionManager _regionManager;
        public KesAlertDispatcher(
            AlertViewFactory alertViewFactory,
            AlertWindowFactory<AlertWindow> alertWindowFactory,
            VisibleWindows visibleWindows,
            ViewNavigationEvents viewNavigationEvents,
            AlertQueueWithCancelation alertQueueWithCancelation,
            NotificationViewStatistics viewStatistics,
            IStructSerializer structSerializer,
            IRegionManager regionManager,
            IProductExitLocker productExitLocker,
            FeatureControlledService<ISideBySideProtectionSwitch> sbsProtectionSwitch,
            FeatureControlledService<SideBySideProtectionEventsSubscription> sbsProtectionEventsSubscription
            )
            : base(alertWindowFactory, alertViewFactory, visibleWindows, viewNavigationEvents, viewStatistics, structSerializer, alertQueueWithCancelation, productExitLocker, sbsProtectionSwitch, sbsProtectionEventsSubscription)
        {
            // Only these two are checked here because the class keeps its own references to them;
            // the other dependencies go straight to the base constructor.
            Guard.ArgumentIsNotNull(visibleWindows);
            Guard.ArgumentIsNotNull(regionManager);
            _visibleWindows = visibleWindows;
            _regionManager = regionManager;
        }

        public RequestResult ProcessCancelableHipsRequest(CancelableAskAction cancelablehipsAskAction)
        {
            Guard.ArgumentIsNotNull(cancelablehipsAskAction);
            // The nested action must be a HipsAskObjectAction before the cast below; the outer
            // request's id is forwarded so the HIPS alert stays tied to the cancelable request.
            Guard.ArgumentIsInstanceOfType<HipsAskObjectAction>(cancelablehipsAskAction.NestedAskAction);
            AlertTracer.TraceProcessingInformation(cancelablehipsAskAction.NestedAskAction, " CancelableHipsRequest with id {0}", cancelablehipsAskAction.Id);
            return ProcessHipsRequest((HipsAskObjectAction)cancelablehipsAskAction.NestedAskAction, cancelablehipsAskAction.Id);
        }

        /// <summary>
        /// id is null when this is called directly; ProcessCancelableHipsRequest supplies the
        /// cancelable request's id instead.
        /// </summary>
        public RequestResult ProcessHipsRequest(HipsAskObjectAction hipsAskObjectAction, uint? id = null)
        {

            Guard.ArgumentIsNotNull(hipsAskObjectAction);

            AlertTracer.TraceProcessingInformation(hipsAskObjectAction, "Hips request");

            // ProcessHipsAlertImplementation is the delegate that actually handles the alert; the
            // helper wraps it with tracing.
            return ProcessAskObjectActionWithTraces(hipsAskObjectAction, id, ProcessHipsAlertImplementation);
        }

        public RequestResult ProcessActiveDetectRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction);
            Guard.ArgumentIsInstanceOfType<AskObjectAction>(cancelableAskAction.NestedAskAction);

            var askObjectAction = (AskObjectAction)cancelableAskAction.NestedAskAction;
            Guard.ArgumentIsNotNull(askObjectAction);

            AlertTracer.TraceProcessingInformation(askObjectAction, "Active detect request");

            // Product exit stays locked while the alert is processed; disposing the guard at the
            // end of the using block releases the lock on return or when an exception leaves.
            using (new LockProductExitGuard(_productExitLocker))
            {
                return ProcessAskObjectActionWithTraces(askObjectAction, cancelableAskAction.Id, ProcessActiveDetectRequestImplementation);
            }
        }

        public RequestResult ProcessCurrentUserToCloseDiskAccessingWindowsRequest(CancelableAskAction cancelableAskAction)
        {
            // The lambda casts the nested action and renders its ResultAction as text for the base
            // helper; the alerts below that pass null supply no such result text.
            return ProcessCancelableAlert<RemovableDriveCloseWindowsAlertView, AskCurrentUserToCloseDiskAccessingWindows>(
                cancelableAskAction,
                () => ((AskCurrentUserToCloseDiskAccessingWindows)cancelableAskAction.NestedAskAction).ResultAction.ToString()
            );
        }

        public RequestResult ProcessAskRemovableEncryption(CancelableAskAction cancelableAskAction)
        {
            return ProcessCancelableAlert<RemovableDriveEncryptionConfirmAlertFleView, AskRemovableEncryption>(
                cancelableAskAction, () => ((AskRemovableEncryption)cancelableAskAction.NestedAskAction).RE_Response.ToString());
        }

        public RequestResult ProcessAttachedDiskEncryptionConfirm(CancelableAskAction cancelableAskAction)
        {
            return ProcessCancelableAlert<RemovableDriveEncryptionConfirmAlertFdeView, AttachedDiskEncryptionConfirm>(
                cancelableAskAction,
                () => {
                // Besides reading the result, this lambda writes the current process id into the
                // nested action's nPID each time it runs, so calling it changes the action.
                var attachedDiskEncryptionConfirm = (AttachedDiskEncryptionConfirm)cancelableAskAction.NestedAskAction;
                attachedDiskEncryptionConfirm.nPID = (ulong)Environment.ProcessId;
                return attachedDiskEncryptionConfirm.ResultAction.ToString();
            });
        }

        public RequestResult ProcessRemovableDeviceRemainsLockedData(CancelableAskAction cancelableAskAction)
        {
            // No result text is supplied for this alert, only the view and nested action types.
            return ProcessCancelableAlert<RemovableDriveEncryptionLockedAlertView,RemovableDeviceRemainsLockedData>(
                cancelableAskAction, null);
        }

        public RequestResult ProcessAskRebootConfirm(CancelableAskAction cancelableAskAction)
        {
            return ProcessCancelableAlert<RebootConfirmAlertView, AskRebootConfirm>(
                cancelableAskAction, null);
        }

        public RequestResult ProcessKesCloudAlert(CancelableAskAction cancelableAskAction) =>
            ProcessCancelableAlert<KesCloudAlertView, KesCloudAlert>(cancelableAskAction, null);

        public RequestResult ProcessForcedMigrationToKartAlert(CancelableAskAction cancelableAskAction) =>
            ProcessCancelableAlert<ForcedMigrationToKartAlertView, ForcedMigrationToKartAlert>(cancelableAskAction, null);

        public RequestResult ProcessPurchaseKesLicenseAlert(CancelableAskAction cancelableAskAction) =>
            ProcessCancelableAlert<PurchaseKesLicenseAlertView, PurchaseKesLicenseAlert>(cancelableAskAction, null);

        /// <summary>
        /// The archive password prompt (its view model offers Kes no help link).
        /// </summary>
        public RequestResult ProcessObjectPasswordRequest(AskObjectPassword askObjectPassword)
        {
            Guard.ArgumentIsNotNull(askObjectPassword);
            AlertTracer.TraceProcessingInformation(askObjectPassword, "Object password request");
            // This request is not cancelable, so there is no id and null is passed; the generic
            // ShowAlert serves directly as the display delegate.
            return ProcessAskObjectActionWithTraces(askObjectPassword, null, ShowAlert<AskObjectPasswordAlertView, AskObjectPassword>);
        }

        public RequestResult ProcessExitProductAlert(CancelableAskAction cancelableAskAction) =>
            ProcessCancelableAlert<View.ExitProduct.ExitProductAlertView, ExitProductAlert>(cancelableAskAction, null);

        /// <summary>
        /// True when at least one window is visible and not minimized, ignoring proxy authorization
        /// windows; an empty list gives false. For example, a minimized main window plus a visible
        /// proxy prompt gives false.
        /// </summary>
        private bool IsAnyWindowActive() =>
            _visibleWindows.Windows
                .Any(w => w.Window is not ProxyAuthorizationView && w.IsWindowVisible && !w.IsWindowMinimized);

        /// <summary>
        /// Views whose view model is not an ICommitableViewModel become null and are filtered out.
        /// The result is true as soon as one committable view model reports uncommitted changes,
        /// and false when no region holds any.
        /// </summary>
        private bool IsAnySettingsModified() =>
            _regionManager.Regions
                .Any(region =>  region.Views.Select(view => RegionManagerExtensions.GetViewModel(view) as ICommitableViewModel)
                    .Where(vm => vm != null)
                    .Any(vm => vm.HasUncommitedChanges));
    }
}
