/*
 * Picks the Windows 10 toast to show for a balloon notification, and the context menu buttons for
 * it. TryCreateToastData runs four lookups in a fixed order: a UI-notification check, a report
 * check, an exact-runtime-type map and a product-state map. It returns the first toast produced.
 * The two maps are built once in the constructor. Their lambdas call the injected builders, the
 * static builder classes and a lazily created product-name provider only when a notification is
 * matched. All of this runs inside a toast-session scope opened for each call.
 */
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Balloons.Toasts.Builders;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ApplicationControl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Antiphishing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Firewall;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.MailAv;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkAttackBlocker;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkWatcher;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Updater;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ParentalControl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.SystemWatcher;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TaskState;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.WebAntivirus;
using NorveVia.Platform.NativeInterop.Eka.Ipm.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Pure.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.TaskStateEvents;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Toasts;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Platform.Balloons.Toasts;
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Balloons.Toasts
{
    /// <summary>
    /// Sealed toast builder that supplies toast data and context menu buttons to
    /// Win10ToastBuilderBase. It keeps no state per notification; its fields are fixed after
    /// construction.
    /// </summary>
    public sealed class Win10ToastBuilder : Win10ToastBuilderBase
    {
        /// <summary>
        /// One static tracer, shared by every instance, that writes debug lines under the "Balloon"
        /// component each time a lookup step produces a toast.
        /// </summary>
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("Balloon");
        /// <summary>
        /// Keyed by the exact runtime type of BalloonNotification.Data. A subclass of a listed type
        /// does not match its base type's entry, because the lookup uses Dictionary equality on
        /// Type.
        /// </summary>
        private readonly Dictionary<Type, Func<BalloonNotification, Win10ToastData>> _createToastByTypeFunctions;
        /// <summary>
        /// Keyed by the ProductState value decoded from a ProductStateBalloon's raw State, not by
        /// the raw value itself.
        /// </summary>
        private readonly Dictionary<ProductState, Func<BalloonNotification, Win10ToastData>> _createProductStateToastFunctions;
        private readonly ProductType _productType;
        /// <summary>
        /// Builder for the bases-update and reboot-after-update product states in the product-state
        /// map.
        /// </summary>
        private readonly ProductStateUpdateToastBuilder _productStateUpdateToastBuilder;

        /// <summary>
        /// Builder for protection, threat, firewall and default-application states. It is also used
        /// directly for the all-ok toast after auto-remediation task events.
        /// </summary>
        private readonly ProductStateGenericToastBuilder _productStateGenericToastBuilder;

        /// <summary>
        /// Builder for the license, subscription and activation states. It also serves the
        /// blocked-license entry of the by-type map.
        /// </summary>
        private readonly ProductStateLicensingToastBuilder _productStateLicensingToastBuilder;

        /// <summary>
        /// Builder for the TextBalloon, UnreadNewsBalloon and UnreadSingleNewsItemBalloon entries
        /// of the by-type map.
        /// </summary>
        private readonly IpmToastBuilder _ipmToastBuilder;

        /// <summary>
        /// Wraps the injected factory so that it runs at most once, on the first read of Value.
        /// That read happens in GetContextMenuButtons and in the by-type lambdas that need the
        /// product name. Creating the builder therefore never calls the factory.
        /// </summary>
        private readonly Lazy<IProductNameProvider> _productNameProvider;

        /// <summary>
        /// Takes the four sub-builders and a factory for the product-name provider, and builds both
        /// lookup maps. productType is a value type, so it is the only argument that is not
        /// null-checked.
        /// </summary>
        public Win10ToastBuilder(ProductType productType, ProductStateUpdateToastBuilder productStateUpdateToastBuilder, ProductStateGenericToastBuilder productStateGenericToastBuilder, ProductStateLicensingToastBuilder productStateLicensingToastBuilder, IpmToastBuilder ipmToastBuilder, Func<IProductNameProvider> productNameProvider)
        {
            // Each reference argument is checked before anything is stored, so a null builder
            // fails here rather than later inside a map lambda.
            Guard.ArgumentIsNotNull(productStateUpdateToastBuilder, null, nameof(productStateUpdateToastBuilder));
            Guard.ArgumentIsNotNull(productStateGenericToastBuilder, null, nameof(productStateGenericToastBuilder));
            Guard.ArgumentIsNotNull(productStateLicensingToastBuilder, null, nameof(productStateLicensingToastBuilder));
            Guard.ArgumentIsNotNull(ipmToastBuilder, null, nameof(ipmToastBuilder));
            Guard.ArgumentIsNotNull(productNameProvider, null, nameof(productNameProvider));

            // Only the factory delegate is stored here; the provider itself is created on first
            // use of Value.
            _productNameProvider = new Lazy<IProductNameProvider>(productNameProvider);

            _productType = productType;
            _productStateUpdateToastBuilder = productStateUpdateToastBuilder;
            _productStateGenericToastBuilder = productStateGenericToastBuilder;
            _productStateLicensingToastBuilder = productStateLicensingToastBuilder;
            _ipmToastBuilder = ipmToastBuilder;

            // Both maps are built once per instance and never changed afterwards. Their lambdas
            // read the builder fields when they are invoked, not when the maps are built.
            _createProductStateToastFunctions = CreateProductStateToastFunctionsDictionary();
            _createToastByTypeFunctions = CreateByTypeToastFunctionDictionary();
        }

        /// <summary>
        /// Returns the first toast produced by the ordered lookups, or None when all four produce
        /// nothing.
        /// </summary>
        protected override Option<Win10ToastData> TryCreateToastData(BalloonNotification notification, Guid toastSessionId)
        {
            // The disposable returned for this session id is disposed when the block exits,
            // including on the early return from inside the loop. So every builder call made while
            // creating this toast runs inside the session scope.
            using (ToastActionsBase.SetToastSessionId(toastSessionId))
            {
                // The order matters. For example, an OdsScanTaskFinishedReport is a ReportRecord,
                // and the report step returns None for it on purpose. It then reaches the by-type
                // step, whose map has an OdsScanTaskFinishedReport entry that also passes the
                // notification severity. The lambdas are not run here, so later steps do no work
                // once an earlier one succeeds.
                var optionFuncs = new List<Func<Option<Win10ToastData>>>
                {
                    () => TryCreateToastDataFromUiNotification(notification)
                        .Do(toast => ToastTraceSuccess(notification, toast, "CreateToastDataFromUiNotification")),
                    () => TryCreateToastDataFromReport(notification)
                        .Do(toast => ToastTraceSuccess(notification, toast, "CreateToastDataFromReport")),
                    () => TryCreateToastDataFromType(notification)
                        .Do(toast => ToastTraceSuccess(notification, toast, "CreateToastDataFromType")),
                    () => TryCreateToastDataFromProductState(notification)
                        .Do(toast => ToastTraceSuccess(notification, toast, "CreateToastDataFromProductState")),
                };

                // Runs the steps one at a time and stops at the first one that yields a value. Its
                // success trace has already been written by the Do call attached to that step.
                foreach (var optionFunc in optionFuncs)
                {
                    var toastOption = optionFunc();
                    if (toastOption.HasValue) return toastOption;
                }

                // Reached when Data matches no step. For example, a ProductStateBalloon whose
                // decoded state has no map entry ends here.
                return Option.None<Win10ToastData>();
            }
        }

        /// <summary>
        /// Debug trace naming the step that produced the toast, the toast's Tag and a dump of the
        /// notification.
        /// </summary>
        private void ToastTraceSuccess(BalloonNotification notification, Win10ToastData toastData, string method) =>
            _tracer.TraceDebug($"{method} for toast with tag {toastData.Tag} was succeeded: {notification.Dump()}");

        /// <summary>
        /// Turns report records into toasts. Infected web-antivirus detections get a malware toast,
        /// the ODS scan-finished report is passed on to the by-type step, and every other
        /// ReportRecord gets the generic report toast.
        /// </summary>
        private Option<Win10ToastData> TryCreateToastDataFromReport(BalloonNotification notification)
        {
            switch (notification.Data)
            {
                // Only a WebAvReport whose result detect type is InfectedObject or
                // KlStatusInfectedObject matches here. Any other WebAvReport goes on to the
                // following cases.
                case WebAvReport webAvReport when webAvReport.Result.Type.In(DetectType.InfectedObject, DetectType.KlStatusInfectedObject):
                    return Option.FromReference(ReportToastBuilder.CreateMalwareWebAvReportToast((WebAvReport) notification.Data));
                // Returning None here lets the ODS scan-finished report reach its own entry in the
                // by-type map, instead of being caught by the generic ReportRecord case below.
                case ReportRecord _ when notification.Data is OdsScanTaskFinishedReport:
                    return Option.None<Win10ToastData>();
                // Any other ReportRecord stops here with a generic toast. So a ReportRecord
                // subtype listed in the by-type map, other than the ODS report excluded above, is
                // never built through that map.
                case ReportRecord _:
                    return Option.FromReference(ReportToastBuilder.CreateGenericToast((ReportRecord) notification.Data));
            }

            return Option.None<Win10ToastData>();
        }

        /// <summary>
        /// Looks up the exact runtime type of Data in the by-type map and runs the matching lambda.
        /// The lambdas cast Data to the key type, which always succeeds because the key equals the
        /// runtime type. Data must not be null here, since GetType is called on it. An unlisted
        /// type, including a subclass of a listed one, gives None.
        /// </summary>
        private Option<Win10ToastData> TryCreateToastDataFromType(BalloonNotification notification)
        {
            var type = notification.Data.GetType();
            if (_createToastByTypeFunctions.TryGetValue(type, out var createToastFunction))
            {
                return Option.FromReference(createToastFunction(notification));
            }
            return Option.None<Win10ToastData>();
        }

        /// <summary>
        /// Builds the toast's context menu. The product name is read first for every notification,
        /// which creates the lazy provider on the first call.
        /// </summary>
        protected override IEnumerable<Win10ToastButton> GetContextMenuButtons(BalloonNotification notification)
        {
            var productName = _productNameProvider.Value.GetProductName();
            switch (notification.Data)
            {
                // The two Wi-Fi protection reports get the Wi-Fi/VPN context menu built from the
                // report itself, rather than the default menu.
                case WifiProtectionConnectToNetworkReport wifiConnectedReport:
                    return VpnToastBuilder.CreateWifiToastContextMenuButtons(wifiConnectedReport, productName);
                case WifiProtectionRecommendVpnReport wifiRecommendVpnReport:
                    return VpnToastBuilder.CreateWifiToastContextMenuButtons(wifiRecommendVpnReport, productName);
                default:
                    {
                        // For any other data, the default menu is requested with the expanded data
                        // group only when Data is a ReportRecord. For example, a WebAvReport that
                        // is a ReportRecord gets true, and a ProductStateBalloon gets false.
                        var expandedDataGroup = notification.Data is ReportRecord;
                        return CreateDefaultContentMenuButtons(notification, productName, expandedDataGroup);
                    }
            }
        }

        /// <summary>
        /// The first lookup step. Only a GamingModeNotification produces a toast here (the
        /// gaming-mode toast, which does not use the notification's contents); everything else,
        /// including null Data, gives None.
        /// </summary>
        private Option<Win10ToastData> TryCreateToastDataFromUiNotification(BalloonNotification notification)
        {
            switch (notification.Data)
            {
                case GamingModeNotification _:
                    return Option.Some(OtherToastBuilder.CreateGamingModeToast());
                default:
                    return Option.None<Win10ToastData>();
            }
        }

        /// <summary>
        /// The last lookup step. It handles product-state balloons through the product-state map,
        /// and auto-remediation task events through a fixed rule.
        /// </summary>
        private Option<Win10ToastData> TryCreateToastDataFromProductState(BalloonNotification notification)
        {
            // Traces the data object for every notification that reaches this step, whether or not
            // a toast is produced.
            ToastTracer.TraceInformation($"Balloon data type {notification.Data}");
            switch (notification.Data)
            {
                case ProductStateBalloon productStateBalloon:
                    // The raw State is decoded to a ProductState before the lookup. A decoded
                    // state with no map entry breaks out of the switch and gives None.
                    var state = ProductStateDecoder.Decode(productStateBalloon.State);
                    if (_createProductStateToastFunctions.TryGetValue(state, out var createToastFunction))
                    {
                        return Option.Some(createToastFunction(notification));
                    }
                    break;
                // Traces the task id and state before they are tested, so task events that produce
                // no toast still leave a trace line.
                case TaskStateChangedBalloon taskStateChangedBalloon:
                    ToastTracer.TraceInformation("TaskStateChangedBalloon task id {0}, state {1}", taskStateChangedBalloon.TaskId,
                        taskStateChangedBalloon.State);
                    // Only TASK_ID_AUTO_REMEDIATION in TASK_STATE_STARTED or TASK_STATE_COMPLETED
                    // gives a toast. For example, COMPLETED for that task gives the all-ok toast.
                    // The same state for any other task, or any other state for that task, breaks
                    // to None.
                    if (taskStateChangedBalloon.TaskId == TaskId.TASK_ID_AUTO_REMEDIATION &&
                        taskStateChangedBalloon.State.In(TaskState.TASK_STATE_STARTED, TaskState.TASK_STATE_COMPLETED))
                    {
                        return Option.Some(_productStateGenericToastBuilder.CreateAllOkToast());
                    }
                    break;
            }
            // Shared exit for unmatched balloon types, unmapped product states and task events
            // that fail the remediation rule.
            return Option.None<Win10ToastData>();
        }

        /// <summary>
        /// Maps each supported product state to one builder call, split across the update, generic
        /// and licensing builders. The five untreated-threat states pass the notification's
        /// RawNotificationId to their builder; all other entries ignore the notification. ALL_OK
        /// uses the same all-ok toast as the auto-remediation task rule. A repeated key in this
        /// initializer would throw ArgumentException during construction.
        /// </summary>
        private Dictionary<ProductState, Func<BalloonNotification, Win10ToastData>> CreateProductStateToastFunctionsDictionary()
        {
            return new Dictionary<ProductState, Func<BalloonNotification, Win10ToastData>>
            {
                {ProductState.BASES_NEED_UPDATE, _ => _productStateUpdateToastBuilder.CreateSomeBasesNeedUpdateToast()},
                {ProductState.BASES_VERY_OLD, _ => _productStateUpdateToastBuilder.CreateBasesVeryOldToast()},
                {ProductState.BASES_OLD, _ => _productStateUpdateToastBuilder.CreateBasesOldToast()},
                {ProductState.UPDATE_NEED_REBOOT, _ => _productStateUpdateToastBuilder.CreateUpdateNeedRebootToast()},
                {ProductState.BASES_CORRUPTED, _ => _productStateUpdateToastBuilder.CreateBasesCorruptedToast()},
                {ProductState.PROTECTION_NOT_RUNNING, _ => _productStateGenericToastBuilder.CreateProtectionNotRunningToast()},
                {ProductState.PROTECTION_DISABLED, _ => _productStateGenericToastBuilder.CreateProtectionDisabledToast()},
                {ProductState.ALL_OK, _ => _productStateGenericToastBuilder.CreateAllOkToast()},
                {ProductState.TASKS_MALFUNCTION, _ => _productStateGenericToastBuilder.CreateTasksMalfunctionToast()},
                {ProductState.THREATS_RISKWARE_UNTREATED,
                    notification => _productStateGenericToastBuilder.CreateThreatsRiskwareUntreatedToast(notification.RawNotificationId)},
                {ProductState.THREATS_ADWARE_UNTREATED,
                    notification => _productStateGenericToastBuilder.CreateThreatsAdwareUntreatedToast(notification.RawNotificationId)},
                {ProductState.THREATS_SUSPICIOUS_UNTREATED,
                    notification => _productStateGenericToastBuilder.CreateThreatsSuspiciousUntreatedToast(notification.RawNotificationId)},
                {ProductState.THREATS_PACKED_UNTREATED,
                    notification => _productStateGenericToastBuilder.CreateThreatsPackedUntreatedToast(notification.RawNotificationId)},
                {ProductState.THREATS_MALWARE_UNTREATED,
                    notification => _productStateGenericToastBuilder.CreateThreatsMalwareUntreatedToast(notification.RawNotificationId)},
                {ProductState.FIREWALL_BLOCK_ALL, _ => _productStateGenericToastBuilder.CreateFirewallBlockAllToast()},
                {ProductState.LICENSE_NO_LICENSE, _ => _productStateLicensingToastBuilder.CreateNoLicenseToast()},
                {ProductState.LICENSE_LIMITED_SCREEN, _ => _productStateLicensingToastBuilder.CreateLicenseLimitedToast()},
                {ProductState.LICENSE_IS_TRIAL, _ => _productStateLicensingToastBuilder.CreateLicenseIsTrialToast()},
                {ProductState.SUBSCRIPTION_UPDATE_FAILED, _ => _productStateLicensingToastBuilder.CreateSubscriptionUpdateFailedToast()},
                {ProductState.SUBSCRIPTION_SUSPENDED, _ => _productStateLicensingToastBuilder.CreateSubscriptionSuspendedToast()},
                {ProductState.NOTIFICATION_WARNING, _ => _productStateLicensingToastBuilder.CreateLicenseNotificationWarningToast()},
                {ProductState.NOTIFICATION_CRITICAL, _ => _productStateLicensingToastBuilder.CreateLicenseNotificationCriticalToast()},
                {ProductState.NOTIFICATION_INFO, _ => _productStateLicensingToastBuilder.CreateLicenseNotificationInfoToast()},
                {ProductState.WAIT_RESERVED_ACTIVATION_CRITICAL,
                    _ => _productStateLicensingToastBuilder.CreateWaitReservedActivationCriticalToast()},
                {ProductState.PREINSTALLED_CODE_ACTIVATION_PROBLEM,
                    _ => _productStateLicensingToastBuilder.CreatePreinstalledCodeActivationProblemToast()},
                {ProductState.RESERVED_ACTIVATION_PROBLEM, _ => _productStateLicensingToastBuilder.CreateReservedActivationProblemToast()},
                {ProductState.WAIT_PREINSTALLED_CODE_ACTIVATION_CRITICAL,
                    _ => _productStateLicensingToastBuilder.CreateWaitPreinstalledCodeActivationCriticalToast()},
                {ProductState.INVALID_RESERVED_CODE, _ => _productStateLicensingToastBuilder.CreateInvalidReservedCodeToast()},
                {ProductState.LICENSE_INVALID, _ => _productStateLicensingToastBuilder.CreateLicenseInvalidToast()},
                {ProductState.FREE_CODE_ACTIVATION_PROBLEM, _ => _productStateLicensingToastBuilder.CreateFreeCodeActivationProblemToast()},
                {ProductState.WAIT_FREE_CODE_ACTIVATION_CRITICAL, _ => _productStateLicensingToastBuilder.CreateWaitFreeCodeActivationCriticalToast()},
                {ProductState.OBSOLETE_LICENSE, _ => _productStateLicensingToastBuilder.CreateObsoleteLicenseToast()},
                {ProductState.NOT_DEFAULT_SECURITY_APPLICATION, _ => _productStateGenericToastBuilder.CreateNotDefaultSecurityApplicationToast()}
            };
        }

        /// <summary>
        /// Maps exact data types to toast-building lambdas. Most lambdas cast Data to the key type
        /// and pass it to a static builder class. A few ignore Data entirely, and some read the
        /// product name through the lazy provider at invocation time. A repeated type key would
        /// throw ArgumentException during construction, since the initializer calls Add.
        /// </summary>
        private Dictionary<Type, Func<BalloonNotification, Win10ToastData>> CreateByTypeToastFunctionDictionary()
        {
            // Lookups here happen only after the UI-notification and report steps have returned
            // None. So an entry can only be reached for data those two steps do not handle.
            return new Dictionary<Type, Func<BalloonNotification, Win10ToastData>>
            {
                {typeof(TracesWarningBalloon), notification => OtherToastBuilder.CreateTracesEnabledToast()},
                {typeof(BrinenoLoginBalloonData), notification => OtherToastBuilder.CreateBrinenoLoginToast()},
                {typeof(PhishingLinkProcessedBalloon), notification => WebAvToastBuilder.CreatePhishingLinkToast((PhishingLinkProcessedBalloon) notification.Data)},
                {typeof(WebInfectedDownloadProcessedBalloon), notification => WebAvToastBuilder.CreateInfectedDownloadProcessedToast((WebInfectedDownloadProcessedBalloon) notification.Data)},
                {typeof(OdsScanTaskFinishedReport), notification => OdsToastBuilder.CreateOdsToast((OdsScanTaskFinishedReport) notification.Data, notification.Severity)},
                {typeof(ConnectToNetworkEvent), notification => VpnToastBuilder.CreateWifiToast((ConnectToNetworkEvent) notification.Data)},
                {typeof(TimeZoneChangedBalloonData), notification => ParentalControlToastBuilder.CreateTimeZoneChangedToast((TimeZoneChangedBalloonData) notification.Data)},
                {typeof(ApplicationUsageBlockedBalloon), notification => ParentalControlToastBuilder.CreateApplicationUsageBlockedToast((ApplicationUsageBlockedBalloon) notification.Data)},
                {typeof(FileDownloadBlockedBalloon), notification => ParentalControlToastBuilder.CreateFileDownloadFailedToast((FileDownloadBlockedBalloon) notification.Data)},
                {typeof(InternetUsageBlockedBalloon), notification => ParentalControlToastBuilder.CreateInternetUsageBlockedToast((InternetUsageBlockedBalloon) notification.Data)},
                {typeof(PersonalInfoSendingBalloon), notification => ParentalControlToastBuilder.CreatePersonalInfoSendingToast((PersonalInfoSendingBalloon) notification.Data) },
                {typeof(SocialNetworkMessageBlockedBalloon), notification => ParentalControlToastBuilder.CreateSocialNetworkMessageBlockedToast((SocialNetworkMessageBlockedBalloon) notification.Data)},
                {typeof(WebBrowsingBlockedBalloon), notification => ParentalControlToastBuilder.CreateWebBrowsingBlockedToast((WebBrowsingBlockedBalloon) notification.Data)},
                {typeof(UcpConnectionFailedNotification), notification => OtherToastBuilder.CreateBrinenoLoginFailedToast()},
                {typeof(EncryptionBalloon), notification => OtherToastBuilder.CreateEncryptionToast((EncryptionBalloon) notification.Data)},
                {typeof(MalwareActionRolledBackBalloon), notification => OtherToastBuilder.CreateMalwareActionRolledBackToast((MalwareActionRolledBackBalloon) notification.Data)},
                {typeof(ApplicationActionProcessedBalloon), notification => HipsToastBuilder.CreateApplicationActionProcessedToast((ApplicationActionProcessedBalloon) notification.Data)},
                {typeof(ApplicationControlMalwareProcessedBalloon), notification => HipsToastBuilder.CreateMalwareProcessedToast((ApplicationControlMalwareProcessedBalloon) notification.Data)},
                {typeof(ApplicationControlSuspicionProcessedBalloon), notification => HipsToastBuilder.CreateSuspicionProcessedToast((ApplicationControlSuspicionProcessedBalloon) notification.Data)},
                {typeof(ApplicationControlAdwareProcessedBalloon), notification => HipsToastBuilder.CreateAdwareProcessedToast((ApplicationControlAdwareProcessedBalloon) notification.Data)},
                {typeof(ApplicationControlRiskwareProcessedBalloon), notification => HipsToastBuilder.CreateRiskwareProcessedToast((ApplicationControlRiskwareProcessedBalloon) notification.Data)},
                {typeof(MalwareProcessedBalloon), notification => SwToastBuilder.CreateMalwareProcessedToast((MalwareProcessedBalloon) notification.Data)},
                {typeof(MailMessageProcessedBalloon), notification => MailAvToastBuilder.CreateMailMessageProcessedToast((MailMessageProcessedBalloon) notification.Data)},
                {typeof(WebSslConnectionBlockedBalloon), notification => OtherToastBuilder.CreateWebSslConnectionBlockedToast((WebSslConnectionBlockedBalloon) notification.Data)},
                {typeof(NetworkConnectedBalloon), notification => OtherToastBuilder.CreateNetworkConnectedToast((NetworkConnectedBalloon) notification.Data)},
                {typeof(NetworkAttackProcessedBalloon), notification => OtherToastBuilder.CreateNetworkAttackProcessedToast()},
                {typeof(TaskExecutionFailedBalloon), notification => TaskStateToastBuilder.CreateTaskExecutionFailedToast((TaskExecutionFailedBalloon) notification.Data)},
                {typeof(TasksDisabledBalloonData), notification => TaskStateToastBuilder.CreateTasksDisabledToast((TasksDisabledBalloonData) notification.Data, _productNameProvider.Value.GetProductName())},
                {typeof(SilentInstallResultBalloon), notification => OtherToastBuilder.CreateSilentInstallResultToast((SilentInstallResultBalloon) notification.Data, _productNameProvider.Value.GetProductName())},
                {typeof(TaskFinishedBalloon), notification => OtherToastBuilder.CreateUpdaterTaskFinishedToast((TaskFinishedBalloon) notification.Data)},
                {typeof(NetworkActivityProcessedOnStartupBalloon), notification => FirewallToastBuilder.CreateNetworkActivityProcessedOnStartupToast((NetworkActivityProcessedOnStartupBalloon) notification.Data, _productNameProvider.Value.GetProductName())},
                {typeof(MultipleNetworkActivitiesProcessedOnStartupBalloon), notification => FirewallToastBuilder.CreateMultipleNetworkActivitiesProcessedOnStartupToast((MultipleNetworkActivitiesProcessedOnStartupBalloon) notification.Data, _productNameProvider.Value.GetProductName())},
                {typeof(NetworkActivityControlledOnStartupBalloon), notification => FirewallToastBuilder.CreateNetworkActivityControlledOnStartupToast(_productNameProvider.Value.GetProductName())},
                {typeof(ZalsalioIntegrationBalloon), notification => OtherToastBuilder.CreateZalsalioIntegrationToast()},
                {typeof(KidsafeInstallerDownloadFailedBalloon), notification => OtherToastBuilder.CreateSafeKidsInstallerDownloadFailedToast()},
                {typeof(BasesReduced), notification => OtherToastBuilder.CreateBasesReducedToast((BasesReduced) notification.Data)},
                {typeof(UpgradeToWin10Finished), notification => OtherToastBuilder.CreateUpgradeToWin10FinishedToast()},
                {typeof(TextBalloon), notification => _ipmToastBuilder.CreateToastData((TextBalloon) notification.Data)},
                {typeof(UnreadNewsBalloon), notification => _ipmToastBuilder.CreateToastData((UnreadNewsBalloon) notification.Data)},
                {typeof(UnreadSingleNewsItemBalloon), notification => _ipmToastBuilder.CreateToastData((UnreadSingleNewsItemBalloon) notification.Data)},
                {typeof(ScreenBlockerNotFoundBalloon), notification => SwToastBuilder.CreateScreenBlockerNotFoundToast((ScreenBlockerNotFoundBalloon) notification.Data)},
                {typeof(KsdeInstallerDownloadFailedBalloon), notification => VpnToastBuilder.CreateKsdeInstallerDownloadFailedToast()},
                {typeof(UpdatesFoundBalloon), notification => PatchManagementToastBuilder.CreateUpdatesFoundToast((UpdatesFoundBalloon) notification.Data)},
                {typeof(SingleUpdateFoundBalloon), notification => PatchManagementToastBuilder.CreateSingleUpdateFoundToast((SingleUpdateFoundBalloon) notification.Data)},
                {typeof(UpdateTimeoutBalloon), notification => PatchManagementToastBuilder.CreateUpdateTimeoutToast((UpdateTimeoutBalloon) notification.Data)},
                {typeof(UpdatesInstalledBalloon), notification => PatchManagementToastBuilder.CreateUpdatesInstalledToast((UpdatesInstalledBalloon) notification.Data)},
                {typeof(SingleUpdateInstalledBalloon), notification => PatchManagementToastBuilder.CreateUpdatesInstalledToast((SingleUpdateInstalledBalloon) notification.Data)},
                {typeof(UnsecureWifiRecommendUseVpnEventData), notification => VpnToastBuilder.CreateUnsecureWifiRecommendUseVpnToast((UnsecureWifiRecommendUseVpnEventData) notification.Data)},
                {typeof(UnsecureWifiRecommendEnableVpnEventData), notification => VpnToastBuilder.CreateUnsecureWifiRecommendEnableVpnToast((UnsecureWifiRecommendEnableVpnEventData) notification.Data)},
                {typeof(CannotStartKsdeEventData), notification => VpnToastBuilder.CreateCannotStartKsdeToast()},
                {typeof(AdaptiveScenarioEventData), notification => VpnToastBuilder.CreateAdaptiveScenarioToast((AdaptiveScenarioEventData) notification.Data)},
                {typeof(AdaptiveScenarioRedirectionEventData), notification => VpnToastBuilder.CreateAdaptiveScenarioRedirectionToast((AdaptiveScenarioRedirectionEventData) notification.Data)},
                {typeof(AdaptiveScenarioProhibitedLocationEventData), notification => VpnToastBuilder.CreateAdaptiveScenarioProhibitedLocationToast((AdaptiveScenarioProhibitedLocationEventData) notification.Data)},
                {typeof(BrinenoLoginFromOtherProductBalloonData), notification => OtherToastBuilder.CreateBrinenoLoginFromOtherProductToast((BrinenoLoginFromOtherProductBalloonData) notification.Data)},
                {typeof(WeakSettingsFixCompletedBalloonData),
                    notification => WeakSettingsToastBuilder.CreateWeakSettingsFixCompletedToast((WeakSettingsFixCompletedBalloonData) notification.Data)},
                {typeof(WeakSettingsProcessBlocksOperationBalloonData),
                    notification => WeakSettingsToastBuilder.CreateWeakSettingsProcessBlocksOperationToast((WeakSettingsProcessBlocksOperationBalloonData) notification.Data)},
                {typeof(BlockedLicenseBalloonData), notification => _productStateLicensingToastBuilder.CreateLicenseBlockedToast((BlockedLicenseBalloonData) notification.Data)},
                {typeof(IncompatibleWebsiteExcludedBalloonData),
                    notification => OtherToastBuilder.WebsiteAddedToMitmExcludeListToast((IncompatibleWebsiteExcludedBalloonData) notification.Data)},
                {typeof(AdaptationFailedBalloon),
                    notification => OtherToastBuilder.CreateAdaptationFailedToast(_productNameProvider.Value.GetProductName())},
                {typeof(BrowserSslProblemBalloon),
                    notification => OtherToastBuilder.CreateMozillaCertificateProblemToast((BrowserSslProblemBalloon) notification.Data)},
                {typeof(SafeKidsInstalledBalloon), notification => OtherToastBuilder.CreateSafeKidsInstalledToast(_productNameProvider.Value.GetProductName())},
                {typeof(SafeKidsProtectedByPassword), notification => OtherToastBuilder.CreateSafeKidsProtectedByPasswordToast()},
                {typeof(BalloonsSkippedBalloon), notification => OtherToastBuilder.CreateBalloonsSkippedToast((BalloonsSkippedBalloon) notification.Data)}
            };
        }
    }
}
