/*
 * Chooses and shows the alert view for each incoming ask action, using the alert machinery this
 * dispatcher inherits. Each public Process* entry point checks its argument and traces it. It then
 * hands an implementation delegate, or a concrete typed request, to inherited helpers such as
 * ProcessAlertWithTraces and ProcessAskObjectActionWithTraces, and ShowAlert is finally called
 * with a view type chosen in this class. Cancelable requests wrap a nested action together with an
 * Id. Each wrapper checks the nested type, casts it and forwards it with that Id. An injected
 * alert blocker calls CancelAllAlerts on the inherited queue whenever it reports that alerts
 * should be cancelled: once at construction and again on each block change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.Alerts.View;
using NorveVia.Kis.UI.Alerts.View.Hips;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Structs.Netfilter;
using NorveVia.Platform.UI.Alerts;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Container;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Controls;
using NorveVia.UI.Platform.Services.Threats;
namespace NorveVia.Kis.UI.Alerts
{
    public sealed partial class AlertDispatcher : PlatformAlertDispatcher, IAlertDispatcher
    {
        /// <summary>
        /// Used only by the constructor and its change handler. That handler reads the instance
        /// queue field, so the lambda captures this dispatcher, and the blocker's event keeps a
        /// reference to it.
        /// </summary>
        private readonly IAlertBlocker _alertBlocker;

        /// <summary>
        /// Every dependency except alertBlocker is passed to the base constructor; alertBlocker is
        /// the only one this class stores itself.
        /// </summary>
        public AlertDispatcher(
            AlertViewFactory alertViewFactory,
            AlertWindowFactory<AlertWindow> alertWindowFactory,
            IProductExitLocker productExitLocker,
            VisibleWindows visibleWindows,
            ViewNavigationEvents viewNavigationEvents,
            AlertQueueWithCancelation alertQueueWithCancelation,
            NotificationViewStatistics viewStatistics,
            IStructSerializer structSerializer,
            IAlertBlocker alertBlocker,
            FeatureControlledService<ISideBySideProtectionSwitch> sbsProtectionSwitch,
            FeatureControlledService<SideBySideProtectionEventsSubscription> sbsProtectionEventsSubscription)
            : base(alertWindowFactory, alertViewFactory, visibleWindows, viewNavigationEvents, viewStatistics, structSerializer, alertQueueWithCancelation, productExitLocker, sbsProtectionSwitch, sbsProtectionEventsSubscription)
        {
            // The base constructor has already run by this point; the queue is still checked here
            // because both the change handler and the startup check below call CancelAllAlerts on
            // _alertQueueWithCancelation.
            Guard.ArgumentIsNotNull(alertQueueWithCancelation, nameof(alertQueueWithCancelation));
            _alertBlocker = Guard.EnsureArgumentIsNotNull(alertBlocker);

            // Runs before the blocker subscription, so whatever it sets up exists before the
            // change handler can be attached.
            InitEventActionToHipsAlertShowActionMapper();

            // The handler ignores both event arguments and asks the blocker again. A change that
            // still allows alerts does nothing, and every change that reports cancellation drops
            // all queued alerts again.
            _alertBlocker.AlertBlockChanged += (a, b) =>
            {
                if (alertBlocker.ShouldCancelAlerts())
                {
                    AlertTracer.TraceInformation("Folowing alerts will be canceled");
                    _alertQueueWithCancelation.CancelAllAlerts(false);
                }
            };
            // The event only reports later changes, so this check covers a blocker that already
            // requires cancellation when the dispatcher is created. Subscribing first means a
            // change that lands between the two steps is not missed; the queue may simply be
            // cancelled twice.
            if (_alertBlocker.ShouldCancelAlerts())
            {
                _alertQueueWithCancelation.CancelAllAlerts(false);
            }
        }

        /// <summary>
        /// Checks and traces here, then passes the implementation below as a delegate to the
        /// inherited ProcessAlertWithTraces and returns its RequestResult unchanged.
        /// </summary>
        public RequestResult ProcessRenewalCodeActivationRequest(AskLicenseGuiAction licenseGuiAction)
        {
            Guard.ArgumentIsNotNull(licenseGuiAction, nameof(licenseGuiAction));

            AlertTracer.TraceProcessingInformation(licenseGuiAction, $"Renewal code activation request");

            return ProcessAlertWithTraces(licenseGuiAction, ProcessRenewalCodeActivationRequestImplementation);
        }

        private RequestResult ProcessRenewalCodeActivationRequestImplementation(AskLicenseGuiAction licenseGuiAction)
        {
            // ParseNativeName converts TaskType to a PragueTaskId so it can be compared with the
            // single accepted value below.
            var taskIdNative = PragueTaskIdConverter.ParseNativeName(licenseGuiAction.TaskType);

            AlertTracer.TraceProcessingInformation(licenseGuiAction, $"TaskType={licenseGuiAction.TaskType}");

            // Only GuiActivationFin has a view. For example, a TaskType that parses to OnScan gets
            // a warning trace and an ArgumentOutOfRangeException that carries the whole action as
            // the actual value, and no alert is shown.
            if (taskIdNative == PragueTaskId.GuiActivationFin)
            {
                // The view is shown with the AskLicenseGuiAction type itself; unlike the
                // ask-object paths, no id is passed.
                return ShowAlert<RenewalCodeActivationAlertView, AskLicenseGuiAction>(licenseGuiAction);
            }
            else
            {
                AlertTracer.TraceProcessingWarning(licenseGuiAction, $"Invalid TaskId={licenseGuiAction.TaskType}, Expecting {PragueTaskId.GuiActivationFin}");
                throw new ArgumentOutOfRangeException(nameof(licenseGuiAction), licenseGuiAction,
                    "Unknown task type: " + licenseGuiAction.TaskType + ".");
            }
        }

        /// <summary>
        /// The instance guard runs before the trace and the cast, so a nested action of another
        /// type never reaches ProcessHipsRequest. The wrapper's Id is forwarded, whereas a direct
        /// call to ProcessHipsRequest leaves id null.
        /// </summary>
        public RequestResult ProcessCancelableHipsRequest(CancelableAskAction cancelablehipsAskAction)
        {
            Guard.ArgumentIsNotNull(cancelablehipsAskAction, nameof(cancelablehipsAskAction));
            Guard.ArgumentIsInstanceOfType<HipsAskObjectAction>(cancelablehipsAskAction.NestedAskAction, nameof(cancelablehipsAskAction.NestedAskAction));

            AlertTracer.TraceProcessingInformation(cancelablehipsAskAction.NestedAskAction, $" CancelableHipsRequest with id {cancelablehipsAskAction.Id}");

            return ProcessHipsRequest((HipsAskObjectAction)cancelablehipsAskAction.NestedAskAction, cancelablehipsAskAction.Id);
        }

        /// <summary>
        /// id is null for direct requests and holds the wrapper's Id when the call comes through
        /// ProcessCancelableHipsRequest. ProcessAskObjectActionWithTraces passes both values to
        /// ProcessHipsAlertImplementation.
        /// </summary>
        public RequestResult ProcessHipsRequest(HipsAskObjectAction hipsAskObjectAction, uint? id = null)
        {
            Guard.ArgumentIsNotNull(hipsAskObjectAction, nameof(hipsAskObjectAction));

            AlertTracer.TraceProcessingInformation(hipsAskObjectAction, $"Hips request");

            return ProcessAskObjectActionWithTraces(hipsAskObjectAction, id, ProcessHipsAlertImplementation);
        }

        /// <summary>
        /// Any AskObjectAction passes the guard, including subtypes such as
        /// ThreatDisinfectionAskAction, which the implementation later tests for.
        /// </summary>
        public RequestResult ProcessCancelableDisinfectRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<AskObjectAction>(cancelableAskAction.NestedAskAction, nameof(cancelableAskAction.NestedAskAction));

            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction, $" CancelableDisinfectRequest with id {cancelableAskAction.Id}");

            return ProcessDisinfectRequest((AskObjectAction)cancelableAskAction.NestedAskAction, cancelableAskAction.Id);
        }

        /// <summary>
        /// Shared by direct and cancelable disinfect requests; the task-based choice of view is
        /// made in ProcessDisinfectRequestImplementation.
        /// </summary>
        public RequestResult ProcessDisinfectRequest(AskObjectAction askObjectAction, uint? id = null)
        {
            Guard.ArgumentIsNotNull(askObjectAction, nameof(askObjectAction));

            AlertTracer.TraceProcessingInformation(askObjectAction, $"Disinfect request");

            return ProcessAskObjectActionWithTraces(askObjectAction, id, ProcessDisinfectRequestImplementation);
        }

        /// <summary>
        /// Maps an ask-object action to one concrete view type by rollback state, task id, the
        /// IsSpecial flag and, for some tasks, the runtime subtype; the chosen view goes to
        /// ShowAlert along with the optional id.
        /// </summary>
        private RequestResult ProcessDisinfectRequestImplementation(AskObjectAction askObjectAction, uint? id)
        {
            Guard.ArgumentIsNotNull(askObjectAction, nameof(askObjectAction));

            // Rollback is tested before the task id. A rollback action therefore gets
            // RollbackAlertView whatever its task, including a task that would otherwise reach the
            // default throw.
            if (askObjectAction.IsRollback())
            {
                return ShowAlert<RollbackAlertView, AskObjectAction>(askObjectAction, id);
            }

            // The trace records both the raw TaskType and the PragueTaskId derived from it, which
            // helps when a value falls to the default case.
            var taskId = askObjectAction.GetTaskId();

            AlertTracer.TraceProcessingInformation(askObjectAction, $"TaskType(Id)={askObjectAction.TaskType}({taskId})");

            // In most branches IsSpecial takes precedence and selects SpecialAlertView.
            // OnClipscanner, Httpproxy and the SwProtection ExploitPrevention path never check it.
            switch (taskId)
            {
                // OnClipscanner always uses AvsAlertView, even for special actions.
                case PragueTaskId.OnClipscanner:
                    return ShowAlert<AvsAlertView, AskObjectAction>(askObjectAction, id);

                // OnAccess and OnAccessLight differ only in their regular view: AvsAlertView
                // versus OasAlertView.
                case PragueTaskId.OnAccess:
                    return askObjectAction.IsSpecial() ? ShowAlert<SpecialAlertView, AskObjectAction>(askObjectAction, id) : ShowAlert<AvsAlertView, AskObjectAction>(askObjectAction, id);

                case PragueTaskId.OnAccessLight:
                    return askObjectAction.IsSpecial() ? ShowAlert<SpecialAlertView, AskObjectAction>(askObjectAction, id) : ShowAlert<OasAlertView, AskObjectAction>(askObjectAction, id);
                // Both task ids fall through to the same choice between SpecialAlertView and
                // OdsRegularAlertView.
                case PragueTaskId.OnScan:
                case PragueTaskId.HeuVerdictCall:
                    return askObjectAction.IsSpecial() ? ShowAlert<SpecialAlertView, AskObjectAction>(askObjectAction, id) : ShowAlert<OdsRegularAlertView, AskObjectAction>(askObjectAction, id);

                case PragueTaskId.Httpproxy:
                    // ObjectType is compared as a raw uint against the NonFileResource enum value.
                    // The trace casts ObjectType and DetectType back to their enums so the log
                    // shows names.
                    bool isHttpScanAlert = askObjectAction.ObjectType == (uint)Avs.ObjectType.NonFileResource;
                    AlertTracer.TraceInformation($"Going to {(isHttpScanAlert ? "skip" : "show")} HttpScanAlert. ObjectType = {(Avs.ObjectType)askObjectAction.ObjectType}, DetectType = {(DetectType)askObjectAction.DetectType}");

                    // A NonFileResource object gets no window. If Unblock is allowed it is
                    // selected and Success is returned; any other ObjectType shows
                    // HttpScanAlertView with the id.
                    if (isHttpScanAlert)
                    {
                        // If Unblock is not in the allowed actions, nothing is selected and
                        // Success is still returned.
                        if (askObjectAction.IsActionAllowed(TaskManager.ActionId.Unblock))
                        {
                            askObjectAction.SelectAction(TaskManager.ActionId.Unblock);
                        }
                        return RequestResult.Success;
                    }
                    else
                    {
                        return ShowAlert<HttpScanAlertView, AskObjectAction>(askObjectAction, id);
                    }
                // SwProtection is split further by GetSwAlertType in ShowSwAlert.
                case PragueTaskId.SwProtection:
                    return ShowSwAlert(askObjectAction.GetSwAlertType(), askObjectAction, id);

                // Uses the same IsSpecial-first pattern, with MailAvAlertView as the regular view.
                case PragueTaskId.ScheduledMailAntivirusTask:
                    return askObjectAction.IsSpecial() ? ShowAlert<SpecialAlertView, AskObjectAction>(askObjectAction, id) : ShowAlert<MailAvAlertView, AskObjectAction>(askObjectAction, id);

                // Order matters: IsSpecial first, then the ThreatDisinfectionAskAction subtype
                // (HipsOnRescan true gives HipsOdsAlertView, false gives HipsOasAlertView), and
                // any other AskObjectAction falls to HipsTaskAlertView.
                case PragueTaskId.Scan:
                case PragueTaskId.Hips:
                    if (askObjectAction.IsSpecial())
                    {
                        return ShowAlert<SpecialAlertView, AskObjectAction>(askObjectAction, id);
                    }

                    if (askObjectAction is ThreatDisinfectionAskAction threatDisinfectionAskAction)
                    {
                        return threatDisinfectionAskAction.HipsOnRescan
                            ? ShowAlert<HipsOdsAlertView, AskObjectAction>(askObjectAction, id)
                            : ShowAlert<HipsOasAlertView, AskObjectAction>(askObjectAction, id);
                    }

                    return ShowAlert<HipsTaskAlertView, AskObjectAction>(askObjectAction, id);

                // Any task id without a case, for example a PragueTaskId value not listed above,
                // raises UnexpectedValueException instead of returning a result.
                default:
                    throw new UnexpectedValueException(taskId);
            }
        }

        /// <summary>
        /// Only Bss and ExploitPrevention are handled; every other SwAlertType leaves the switch
        /// and throws UnexpectedValueException with that value.
        /// </summary>
        private RequestResult ShowSwAlert(SwAlertType swAlertType, AskObjectAction askObjectAction, uint? id)
        {
            switch (swAlertType)
            {
                case SwAlertType.Bss:
                    // Bss honours IsSpecial, like most disinfect tasks.
                    return askObjectAction.IsSpecial() ? ShowAlert<SpecialAlertView, AskObjectAction>(askObjectAction, id) : ShowAlert<SwBssAlertView, AskObjectAction>(askObjectAction, id);
                case SwAlertType.ExploitPrevention:
                    // The view's parameter type is ThreatDisinfectionAskAction, so the action is
                    // cast; an AskObjectAction of any other runtime type throws
                    // InvalidCastException here.
                    return ShowAlert<SwExploitPreventionAlertView, ThreatDisinfectionAskAction>((ThreatDisinfectionAskAction)askObjectAction, id);
            }

            throw new UnexpectedValueException(swAlertType);
        }

        /// <summary>
        /// Unlike the other cancelable entries, this one unwraps the action itself instead of going
        /// through a typed Process method. It also holds a LockProductExitGuard built from
        /// _productExitLocker around the whole processing.
        /// </summary>
        public RequestResult ProcessActiveDetectRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<AskObjectAction>(cancelableAskAction.NestedAskAction, nameof(cancelableAskAction.NestedAskAction));

            // The cast relies on the instance guard above; the Id is read from the wrapper, not
            // from the nested action.
            var askObjectAction = (AskObjectAction)cancelableAskAction.NestedAskAction;

            Guard.ArgumentIsNotNull(askObjectAction, nameof(askObjectAction));

            AlertTracer.TraceProcessingInformation(askObjectAction, $"Active detect request");

            // The guard lives until the using block ends, so it is disposed after
            // ProcessAskObjectActionWithTraces returns or throws; returning from inside the block
            // does not skip disposal.
            using (new LockProductExitGuard(_productExitLocker))
            {
                return ProcessAskObjectActionWithTraces(
                    askObjectAction,
                    cancelableAskAction.Id,
                    ProcessActiveDetectRequestImplementation);
            }
        }

        /// <summary>
        /// The nested action must be an AskUserRebootService; it is forwarded with the wrapper's Id
        /// to ProcessRebootRequest.
        /// </summary>
        public RequestResult ProcessCancelableRebootRequest(CancelableAskAction cancelableAskUserReboot)
        {
            Guard.ArgumentIsNotNull(cancelableAskUserReboot, nameof(cancelableAskUserReboot));
            Guard.ArgumentIsInstanceOfType<AskUserRebootService>(cancelableAskUserReboot.NestedAskAction, nameof(cancelableAskUserReboot.NestedAskAction));

            AlertTracer.TraceProcessingInformation(cancelableAskUserReboot.NestedAskAction, $"Cancelable ask user reboot with id {cancelableAskUserReboot.Id}");

            return ProcessRebootRequest((AskUserRebootService)cancelableAskUserReboot.NestedAskAction, cancelableAskUserReboot.Id);
        }

        /// <summary>
        /// Has no instance guard. Dispatch is by pattern match on the nested action, and a nested
        /// action of any other type, or null, returns BadRequest instead of throwing.
        /// </summary>
        public RequestResult ProcessCancelablePerformanceToolRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));

            // Each case binds the nested action under its concrete type, so
            // ProcessPerformanceToolRequest receives that static type and the wrapper's Id.
            switch (cancelableAskAction.NestedAskAction)
            {
                case DiskSpaceCleanupTaskAskAction cleanAction:
                    return ProcessPerformanceToolRequest(cleanAction, cancelableAskAction.Id);
                case SpeedUpComputerTaskAskAction speedUpAction:
                    return ProcessPerformanceToolRequest(speedUpAction, cancelableAskAction.Id);
                case SpeedUpComputerLaunchTaskAskAction speedUpLaunchAction:
                    return ProcessPerformanceToolRequest(speedUpLaunchAction, cancelableAskAction.Id);
            }

            // Reached only when none of the three type patterns matched; a null nested action also
            // ends here, because type patterns never match null.
            return RequestResult.BadRequest;
        }

        /// <summary>
        /// Same shape as the other cancelable wrappers: null check, instance check against
        /// DoNotTrackFeatureSaasPromoAlert, trace with the Id, then cast and forward with the Id.
        /// </summary>
        public RequestResult ProcessCancelableDoNotTrackFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<DoNotTrackFeatureSaasPromoAlert>(cancelableAskAction.NestedAskAction, nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction, $" Cancelable DoNotTrackFeatureSaasPromoAlert Request with id {cancelableAskAction.Id}");
            return ProcessDoNotTrackFeatureSaasPromoRequest(
                (DoNotTrackFeatureSaasPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// The nested action must be a SafeMoneyFeatureSaasPromoAlert; otherwise the instance guard
        /// stops the call before any trace.
        /// </summary>
        public RequestResult ProcessCancelableSafeMoneyFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<SafeMoneyFeatureSaasPromoAlert>(cancelableAskAction.NestedAskAction, nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable SafeMoneyFeatureSaasPromoAlert Request with id {cancelableAskAction.Id}");
            return ProcessSafeMoneyFeatureSaasPromoRequest(
                (SafeMoneyFeatureSaasPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Accepts only WebCamControlFeatureSaasPromoAlert and forwards it with the wrapper's Id.
        /// </summary>
        public RequestResult ProcessCancelableWebCamControlFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<WebCamControlFeatureSaasPromoAlert>(cancelableAskAction.NestedAskAction, nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction, $" Cancelable WebCamControlFeatureSaasPromoAlert Request with id {cancelableAskAction.Id}");
            return ProcessWebCamControlFeatureSaasPromoRequest(
                (WebCamControlFeatureSaasPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// The nested action must be a PatchManagementFeatureSaasPromoAlert; the cast below depends
        /// on the guard having accepted it.
        /// </summary>
        public RequestResult ProcessCancelablePatchManagementFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<PatchManagementFeatureSaasPromoAlert>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable PatchManagementFeatureSaasPromoAlert Request with id {cancelableAskAction.Id}");
            return ProcessPatchManagementFeatureSaasPromoRequest(
                (PatchManagementFeatureSaasPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Same validate, trace and forward sequence for PcSpeedUpFeatureSaasPromoAlert.
        /// </summary>
        public RequestResult ProcessCancelablePcSpeedUpFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<PcSpeedUpFeatureSaasPromoAlert>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable PcSpeedUpFeatureSaasPromoAlert Request with id {cancelableAskAction.Id}");
            return ProcessPcSpeedUpFeatureSaasPromoRequest(
                (PcSpeedUpFeatureSaasPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// The accepted nested type is LargeFilesFeatureSaasPromoAlert, while the method and trace
        /// text use the BigFiles name; search logs for BigFiles.
        /// </summary>
        public RequestResult ProcessCancelableBigFilesFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<LargeFilesFeatureSaasPromoAlert>(
                cancelableAskAction.NestedAskAction, nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable BigFilesFeatureSaasPromoAlert Request with id {cancelableAskAction.Id}");
            return ProcessBigFilesFeatureSaasPromoRequest(
                (LargeFilesFeatureSaasPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Requires DuplicatesFeatureSaasPromoAlert, but the trace text says
        /// DuplicateFilesFeatureSaasPromoAlert.
        /// </summary>
        public RequestResult ProcessCancelableDuplicateFilesFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<DuplicatesFeatureSaasPromoAlert>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable DuplicateFilesFeatureSaasPromoAlert Request with id {cancelableAskAction.Id}");
            return ProcessDuplicateFilesFeatureSaasPromoRequest(
                (DuplicatesFeatureSaasPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// The nested action must be a PrivacyCleanerFeatureSaasPromoAlert; it is forwarded with
        /// the wrapper's Id.
        /// </summary>
        public RequestResult ProcessCancelablePrivacyCleanerFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<PrivacyCleanerFeatureSaasPromoAlert>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable PrivacyCleanerFeatureSaasPromoAlert Request with id {cancelableAskAction.Id}");
            return ProcessPrivacyCleanerFeatureSaasPromoRequest(
                (PrivacyCleanerFeatureSaasPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Requires PatchManagementUpdatesFoundAskAction. The single-update case below uses a
        /// separate nested type and Process method.
        /// </summary>
        public RequestResult ProcessCancelablePatchManagementUpdatesFoundRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<PatchManagementUpdatesFoundAskAction>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable PatchManagementUpdatesFoundAskAction Request with id {cancelableAskAction.Id}");
            return ProcessPatchManagementUpdatesFoundRequest(
                (PatchManagementUpdatesFoundAskAction)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Requires PatchManagementSingleUpdateFoundAskAction; a multi-update action passed here
        /// fails the instance guard.
        /// </summary>
        public RequestResult ProcessCancelablePatchManagementSingleUpdateFoundRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<PatchManagementSingleUpdateFoundAskAction>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable PatchManagementSingleUpdateFoundAskAction Request with id {cancelableAskAction.Id}");
            return ProcessPatchManagementSingleUpdateFoundRequest(
                (PatchManagementSingleUpdateFoundAskAction)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Requires PatchManagementRunningAppsAskAction and forwards it with the wrapper's Id.
        /// </summary>
        public RequestResult ProcessCancelablePatchManagementRunningAppsRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<PatchManagementRunningAppsAskAction>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable PatchManagementRunningAppsAskAction Request with id {cancelableAskAction.Id}");
            return ProcessPatchManagementRunningAppsRequest(
                (PatchManagementRunningAppsAskAction)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Handles the network-found variant. The devices-found variant below needs its own nested
        /// type, so one wrapper never accepts the other's action.
        /// </summary>
        public RequestResult ProcessCancelableHomeDeviceProtectionNetworkFound(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<HomeDeviceProtectionNetworkFoundAskAction>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable HomeDeviceProtectionNetworkFoundAskAction Request with id {cancelableAskAction.Id}");
            return ProcessHomeDeviceProtectionNetworkFound(
                (HomeDeviceProtectionNetworkFoundAskAction)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Requires HomeDeviceProtectionDevicesFoundAskAction and forwards it with the Id.
        /// </summary>
        public RequestResult ProcessCancelableHomeDeviceProtectionDevicesFound(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<HomeDeviceProtectionDevicesFoundAskAction>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable HomeDeviceProtectionDevicesFoundAskAction Request with id {cancelableAskAction.Id}");
            return ProcessHomeDeviceProtectionDevicesFound(
                (HomeDeviceProtectionDevicesFoundAskAction)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// The required nested type is AskNetworkWeakSettings, although the trace calls it
        /// NetworkWeakSettingsFoundAskAction.
        /// </summary>
        public RequestResult ProcessCancelableNetworkWeakSettingsFound(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<AskNetworkWeakSettings>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));

            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable NetworkWeakSettingsFoundAskAction Request with id {cancelableAskAction.Id}");

            return ProcessNetworkWeakSettingsFound(
                (AskNetworkWeakSettings)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Spelled Cancellable, unlike the Cancelable entries above, but follows the same sequence
        /// for QrCodePromoAlert.
        /// </summary>
        public RequestResult ProcessCancellableQrCodePromoAlert(
            CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<QrCodePromoAlert>(
                cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));

            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $"Cancellable alert QrCodePromoAlert with id {cancelableAskAction.Id}");

            return ProcessQrCodePromoAlert(
                (QrCodePromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// The nested action must be a ZalsalioPromoAlert; it goes to ProcessZalsalioPromoAlert
        /// with the Id.
        /// </summary>
        public RequestResult ProcessCancellableZalsalioPromoAlert(
            CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<ZalsalioPromoAlert>(
                cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));

            AlertTracer.TraceProcessingInformation(
                cancelableAskAction.NestedAskAction,
                $"Cancellable alert ZalsalioPromoAlert with id {cancelableAskAction.Id}");

            return ProcessZalsalioPromoAlert(
                (ZalsalioPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// The nested type checked and cast is DetectPasskeyPromoAlert, and it goes to
        /// ProcessZalsalioPassKeyPromoAlert.
        /// </summary>
        public RequestResult ProcessCancellableZalsalioPassKeyPromoAlert(
            CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<DetectPasskeyPromoAlert>(
                cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));

            AlertTracer.TraceProcessingInformation(
                cancelableAskAction.NestedAskAction,
                $"Cancellable alert DetectPasskeyPromoAlert with id {cancelableAskAction.Id}");

            return ProcessZalsalioPassKeyPromoAlert(
                (DetectPasskeyPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Requires ZalsalioNotUsedPromoAlert and forwards it with the wrapper's Id.
        /// </summary>
        public RequestResult ProcessCancellableZalsalioNotUsedPromoAlert(
            CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<ZalsalioNotUsedPromoAlert>(
                cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));

            AlertTracer.TraceProcessingInformation(
                cancelableAskAction.NestedAskAction,
                $"Cancellable alert ZalsalioNotUsedPromoAlert with id {cancelableAskAction.Id}");

            return ProcessZalsalioNotUsedPromoAlert(
                (ZalsalioNotUsedPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Requires ZalsalioPremiumPromoAlert and forwards it with the wrapper's Id.
        /// </summary>
        public RequestResult ProcessCancellableZalsalioPremiumPromoAlert(
            CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<ZalsalioPremiumPromoAlert>(
                cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));

            AlertTracer.TraceProcessingInformation(
                cancelableAskAction.NestedAskAction,
                $"Cancellable alert ZalsalioPremiumPromoAlert with id {cancelableAskAction.Id}");

            return ProcessZalsalioPremiumPromoAlert(
                (ZalsalioPremiumPromoAlert)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Internal and external drives use separate nested types; this entry accepts only
        /// HardDriveHealthDegradationAskAction.
        /// </summary>
        public RequestResult ProcessCancelableHardDriveHealthDegradationRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<HardDriveHealthDegradationAskAction>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable HardDriveHealthDegradationAskAction Request with id {cancelableAskAction.Id}");
            return ProcessHardDriveHealthDegradation(
                (HardDriveHealthDegradationAskAction)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Accepts only ExternalHardDriveHealthDegradationAskAction; an internal-drive action fails
        /// the instance guard.
        /// </summary>
        public RequestResult ProcessCancelableExternalHardDriveHealthDegradationRequest(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<ExternalHardDriveHealthDegradationAskAction>(cancelableAskAction.NestedAskAction,
                nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction,
                $" Cancelable ExternalHardDriveHealthDegradationAskAction Request with id {cancelableAskAction.Id}");
            return ProcessExternalHardDriveHealthDegradation(
                (ExternalHardDriveHealthDegradationAskAction)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }

        /// <summary>
        /// Adjusts each alert window after the base has configured it, based on the OS version and
        /// the runtime type of the view.
        /// </summary>
        protected override void SetAdditionalWindowParameters<TParameterType>(
            Window alertWindow,
            UserControl alertView,
            IParameterizedAlertContext<TParameterType> parameterizedAlertContext)
        {
            // Base settings are applied first, so the adjustment below overrides them.
            base.SetAdditionalWindowParameters(alertWindow, alertView, parameterizedAlertContext);

            // On Windows 10 or later, windows hosting InstallPasswordManagerAlertView or
            // UcpRegistrationAlertView get ShowActivated set to false, so WPF shows them without
            // activating them. On earlier versions, and for every other view, the base value
            // stands.
            if (OperatingSystemExtensions.IsWin10OrHigher(Environment.OSVersion))
            {
                if (alertView is InstallPasswordManagerAlertView
                    || alertView is UcpRegistrationAlertView)
                {
                    alertWindow.ShowActivated = false;
                }
            }
        }

        /// <summary>
        /// The nested action must be an AskSwitchedKSNSegment; it is forwarded with the wrapper's
        /// Id to ProcessSwitchedKsnAlert.
        /// </summary>
        public RequestResult ProcessCancelableSwitchedKsnAlert(CancelableAskAction cancelableAskAction)
        {
            Guard.ArgumentIsNotNull(cancelableAskAction, nameof(cancelableAskAction));
            Guard.ArgumentIsInstanceOfType<AskSwitchedKSNSegment>(cancelableAskAction.NestedAskAction, nameof(cancelableAskAction.NestedAskAction));
            AlertTracer.TraceProcessingInformation(cancelableAskAction.NestedAskAction, $"Process CancelableSwitchedKsnAlert with id {cancelableAskAction.Id}");
            return ProcessSwitchedKsnAlert(
                (AskSwitchedKSNSegment)cancelableAskAction.NestedAskAction,
                cancelableAskAction.Id);
        }
    }
}
