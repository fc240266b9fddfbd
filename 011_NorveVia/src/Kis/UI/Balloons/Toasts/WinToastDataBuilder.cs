/*
 * Turns a BalloonNotification into Windows toast data and its context-menu buttons.
 * TryCreateToastData tries five steps in a fixed order and returns the first toast any of them
 * yields, or none: UI notifications, report records, a table keyed by exact runtime type,
 * product-state and task-state balloons, then custom IPM toasts. The constructor builds two
 * dispatch tables once. One maps decoded ProductState values and the other maps payload types to
 * lambdas that call static or injected toast builders. Both overrides hold the scope returned by
 * ToastActionsBase.SetToastSessionId for the whole call, so every builder they reach runs inside
 * that scope.
 */
using NorveVia.Kis.UI.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Toasts;
using NorveVia.Kis.UI.Balloons.Toasts.Builders;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Antiphishing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ApplicationControl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Firewall;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.MailAv;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkAttackBlocker;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkWatcher;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ParentalControl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.SystemWatcher;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TaskState;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Updater;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.WebAntivirus;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ipm.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Pure.Balloons;
using NorveVia.Platform.NativeInterop.Eka.TaskStateEvents;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.Toasts;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts
{
    /// <summary>
    /// Sealed builder on top of WinToastDataBuilderBase that supplies, for each notification, which
    /// toast and which context menu to build. All fields are set in the constructor and only read
    /// afterwards, so calls share no mutable per-call state.
    /// </summary>
    public sealed class WinToastDataBuilder : WinToastDataBuilderBase
    {
        /// <summary>
        /// Static and shared across instances. It is written only by the success log inside
        /// TryCreateToastData, while the product-state step logs through ToastTracer instead.
        /// </summary>
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("Balloon");
        /// <summary>
        /// Keyed by the exact runtime type of BalloonNotification.Data; see
        /// CreateByTypeToastFunctionDictionary. Nothing modifies it after the constructor fills it.
        /// </summary>
        private readonly Dictionary<Type, Func<BalloonNotification, Win10ToastData>> _createToastByTypeFunctions;
        /// <summary>
        /// Keyed by the ProductState decoded from a ProductStateBalloon. A state with no entry
        /// produces no toast from that step.
        /// </summary>
        private readonly Dictionary<ProductState, Func<BalloonNotification, Win10ToastData>> _createProductStateToastFunctions;
        /// <summary>
        /// Supplies the base-update toasts for the product-state table.
        /// </summary>
        private readonly ProductStateUpdateToastBuilder _productStateUpdateToastBuilder;
        /// <summary>
        /// Shared by the product-state table and the task-state branch of
        /// TryCreateToastDataFromProductState, and both of them can produce its all-ok toast.
        /// </summary>
        private readonly ProductStateGenericToastBuilder _productStateGenericToastBuilder;
        /// <summary>
        /// Used by the licensing entries of the product-state table and by the
        /// BlockedLicenseBalloonData entry of the by-type table.
        /// </summary>
        private readonly ProductStateLicensingToastBuilder _productStateLicensingToastBuilder;
        /// <summary>
        /// Builds toasts for CustomToast payloads and for the three IPM balloon types registered in
        /// the by-type table.
        /// </summary>
        private readonly IpmToastBuilder _ipmToastBuilder;
        /// <summary>
        /// Lazy, so the provider is resolved only on the first access of Value, which happens on
        /// the first call that needs the product name; the constructor never touches Value, and
        /// later calls reuse the same instance.
        /// </summary>
        private readonly Lazy<IProductNameProvider> _productNameProvider;

        /// <summary>
        /// Stores the four builders and the lazy provider, each passed through
        /// Guard.EnsureArgumentIsNotNull, and only then builds both dispatch tables. The table
        /// lambdas read the builder fields when they are invoked, not when the tables are built.
        /// </summary>
        public WinToastDataBuilder(
            ProductStateUpdateToastBuilder productStateUpdateToastBuilder,
            ProductStateGenericToastBuilder productStateGenericToastBuilder,
            ProductStateLicensingToastBuilder productStateLicensingToastBuilder,
            IpmToastBuilder ipmToastBuilder,
            Lazy<IProductNameProvider> productNameProvider)
        {
            _productStateUpdateToastBuilder = Guard.EnsureArgumentIsNotNull(productStateUpdateToastBuilder);
            _productStateGenericToastBuilder = Guard.EnsureArgumentIsNotNull(productStateGenericToastBuilder);
            _productStateLicensingToastBuilder = Guard.EnsureArgumentIsNotNull(productStateLicensingToastBuilder);
            _ipmToastBuilder = Guard.EnsureArgumentIsNotNull(ipmToastBuilder);
            _productNameProvider = Guard.EnsureArgumentIsNotNull(productNameProvider);

            // Both tables are filled with Add semantics, so a key listed twice makes this
            // constructor throw ArgumentException and no instance is created.
            _createProductStateToastFunctions = CreateProductStateToastFunctionsDictionary();
            _createToastByTypeFunctions = CreateByTypeToastFunctionDictionary();
        }

        /// <summary>
        /// Asks each step in turn and returns the first one that yields a toast. A payload that no
        /// step recognises gives Option.None.
        /// </summary>
        protected override Option<XmlPayloadToastDataBase> TryCreateToastData(BalloonNotification notification, Guid toastSessionId)
        {
            // The using declaration keeps the session-id scope alive until the method returns.
            // That covers every lambda below, because all of them are invoked inside the loop and
            // none is stored for later.
            using var toastSessionIdChange = ToastActionsBase.SetToastSessionId(toastSessionId);
            // The steps are wrapped in lambdas so that later ones are never evaluated once an
            // earlier one succeeds. Order matters: the report step claims every ReportRecord
            // except OdsScanTaskFinishedReport, so any other ReportRecord-derived type added to
            // the by-type table would never reach it. Each result is logged on success and lifted
            // to XmlPayloadToastDataBase through a type check, since the last step returns
            // CustomIpmToastData rather than Win10ToastData.
            var functions = new List<Func<Option<XmlPayloadToastDataBase>>>
            {
                () => TryCreateToastDataFromUiNotification(notification).Do(toast => LogToastCreatedEvent(toast, "CreateToastDataFromUiNotification")).Lift<Win10ToastData, XmlPayloadToastDataBase>(toast => Guard.EnsureArgumentIsInstanceOfType<XmlPayloadToastDataBase>(toast)),
                () => TryCreateToastDataFromReport(notification).Do(toast => LogToastCreatedEvent(toast, "CreateToastDataFromReport")).Lift<Win10ToastData, XmlPayloadToastDataBase>(toast => Guard.EnsureArgumentIsInstanceOfType<XmlPayloadToastDataBase>(toast)),
                () => TryCreateToastDataFromType(notification).Do(toast => LogToastCreatedEvent(toast, "CreateToastDataFromType")).Lift<Win10ToastData, XmlPayloadToastDataBase>(toast => Guard.EnsureArgumentIsInstanceOfType<XmlPayloadToastDataBase>(toast)),
                () => TryCreateToastDataFromProductState(notification).Do(toast => LogToastCreatedEvent(toast, "CreateToastDataFromProductState")).Lift<Win10ToastData, XmlPayloadToastDataBase>(toast => Guard.EnsureArgumentIsInstanceOfType<XmlPayloadToastDataBase>(toast)),
                () => TryCreateCustomIpmToast(notification).Do(toast => LogToastCreatedEvent(toast, "CreateCustomIpmToast")).Lift<CustomIpmToastData, XmlPayloadToastDataBase>(toast => Guard.EnsureArgumentIsInstanceOfType<XmlPayloadToastDataBase>(toast)),
            };

            // Example: a GamingModeNotification is answered by the first step, so none of the
            // other four builders runs and only one success line is logged.
            foreach (var func in functions)
            {
                var option = func();
                if (option.HasValue)
                {
                    // Returns the first option that has a value; the remaining steps are neither
                    // evaluated nor logged.
                    return option;
                }
            }

            // Reached when no step recognises the payload; nothing is logged in this case.
            return Option.None<XmlPayloadToastDataBase>();

            // Local function so the trace can include the captured notification and its Dump()
            // text next to the step name.
            void LogToastCreatedEvent(XmlPayloadToastDataBase toastData, string method)
            {
                // Runs only for successful steps and records which step built the toast and the
                // toast's Tag.
                _tracer.TraceDebug($"{method} for toast with tag {toastData.Tag} was succeeded: {notification.Dump()}");
            }
        }

        /// <summary>
        /// Handles report records. A WebAvReport whose detection type is malware or malicious
        /// packages gets the dedicated malware toast, and every other ReportRecord except
        /// OdsScanTaskFinishedReport gets the generic report toast. A WebAvReport with any other
        /// detection type falls through to the next case.
        /// </summary>
        private Option<Win10ToastData> TryCreateToastDataFromReport(BalloonNotification notification)
        {
            switch (notification.Data)
            {
                // Property pattern that matches only when Result.Type is one of the two listed
                // detection types.
                case WebAvReport { Result.Type: DetectType.DT_Malware or DetectType.DT_MaliciousBunPackages } webAvReport:
                    return Option.FromReference(ReportToastBuilder.CreateMalwareWebAvReportToast(webAvReport));
                // The when clause leaves OdsScanTaskFinishedReport to the by-type table, which
                // builds it together with the notification's Severity. The cast is repeated
                // because the discard pattern binds no variable.
                case ReportRecord _ when notification.Data is not OdsScanTaskFinishedReport:
                    return Option.FromReference(ReportToastBuilder.CreateGenericToast((ReportRecord)notification.Data));
                default:
                    return Option.None<Win10ToastData>();
            }
        }

        /// <summary>
        /// Looks up the exact runtime type, so a subclass of a registered type does not match its
        /// base type's entry. Data must be non-null here, because GetType on null throws
        /// NullReferenceException.
        /// </summary>
        private Option<Win10ToastData> TryCreateToastDataFromType(BalloonNotification notification)
        {
            var type = notification.Data.GetType();

            // Unregistered types give none and leave the notification to the later steps.
            return _createToastByTypeFunctions.TryGetValue(type, out var function) ? Option.FromReference(function(notification)) : Option.None<Win10ToastData>();
        }

        /// <summary>
        /// Chooses the context-menu buttons. The two Wi-Fi report types get the VPN builder's menu,
        /// and everything else gets the default menu, which is told whether the payload is a
        /// ReportRecord. The product name is resolved up front because every branch passes it on.
        /// </summary>
        protected override IEnumerable<Win10ToastButton> GetContextMenuButtons(BalloonNotification notification, Guid toastSessionId)
        {
            // Same session-id scope as in TryCreateToastData, held until the method returns.
            using var toastSessionIdChange = ToastActionsBase.SetToastSessionId(toastSessionId);
            var productName = _productNameProvider.Value.GetProductName();

            switch (notification.Data)
            {
                // Both Wi-Fi report types reach a VpnToastBuilder method of the same name, with
                // the overload picked by the argument type.
                case WifiProtectionConnectToNetworkReport wifiProtectionConnectToNetworkReport:
                    return VpnToastBuilder.CreateWifiToastContextMenuButtons(wifiProtectionConnectToNetworkReport, productName);

                case WifiProtectionRecommendVpnReport wifiProtectionRecommendVpnReport:
                    return VpnToastBuilder.CreateWifiToastContextMenuButtons(wifiProtectionRecommendVpnReport, productName);

                default:
                    // The isReport flag is the only notification-derived value besides the
                    // notification itself that shapes the default menu here.
                    var isReport = notification.Data is ReportRecord;
                    // ToArray evaluates the sequence before the method returns, so the buttons are
                    // produced while the session-id scope above is still open.
                    return ToastBuilderBase.CreateDefaultContentMenuButtons(notification, productName, isReport).ToArray();
            }
        }

        /// <summary>
        /// Only GamingModeNotification is handled, and its toast needs no data from the
        /// notification.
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
        /// Handles two payloads. For a ProductStateBalloon, the raw State is decoded to a
        /// ProductState and looked up in the product-state table. For a TaskStateChangedBalloon,
        /// only the protection task entering TS_RUNNING or TS_CANCELED produces the all-ok toast.
        /// For example, TASK_ID_PROTECTION with TS_RUNNING gives the toast, while the same task in
        /// another state, or any other task id, gives none.
        /// </summary>
        private Option<Win10ToastData> TryCreateToastDataFromProductState(BalloonNotification notification)
        {
            // Logs every notification that reaches this step, including ones that match neither
            // branch, using the string form of Data.
            ToastTracer.TraceInformation($"Balloon data type {notification.Data}");

            if (notification.Data is ProductStateBalloon productStateBalloon)
            {
                // The decoded value is the key type of _createProductStateToastFunctions, so only
                // states listed there can produce a toast.
                var productState = ProductStateDecoder.Decode(productStateBalloon.State);
                if (_createProductStateToastFunctions.TryGetValue(productState, out var toast))
                {
                    // The lambda receives the whole notification because the untreated-threat
                    // entries need its RawNotificationId.
                    return Option.Some(toast(notification));
                }
            }
            else if (notification.Data is TaskStateChangedBalloon stateChangedBalloon)
            {
                // Logged before the filter, so rejected task-state changes still show up in the
                // trace.
                ToastTracer.TraceInformation("TaskStateChangedBalloon task id {0}, state {1}", stateChangedBalloon.TaskId, stateChangedBalloon.State);
                if (stateChangedBalloon.TaskId == TaskId.TASK_ID_PROTECTION && stateChangedBalloon.State.In(TaskState.TS_RUNNING, TaskState.TS_CANCELED))
                {
                    return Option.Some(_productStateGenericToastBuilder.CreateAllOkToast());
                }
            }

            // Reached for any other payload type, for a decoded state without an entry, and for
            // rejected task-state changes.
            return Option.None<Win10ToastData>();
        }

        /// <summary>
        /// Kept separate from the other steps because it returns CustomIpmToastData. Only
        /// CustomToast payloads are handled here; other IPM balloon types go through the by-type
        /// table to the same _ipmToastBuilder.
        /// </summary>
        private Option<CustomIpmToastData> TryCreateCustomIpmToast(BalloonNotification notification)
        {
            switch (notification.Data)
            {
                case CustomToast toast:
                    // The injected builder's result is wrapped with FromReference, as in the
                    // report step.
                    return Option.FromReference(_ipmToastBuilder.CreateToastData(toast));
                default:
                    return Option.None<CustomIpmToastData>();
            }
        }

        /// <summary>
        /// Maps each decoded product state to one toast. Base-update states go to the update
        /// builder; protection, threat, firewall and cloud-only states go to the generic builder;
        /// licensing and activation states go to the licensing builder. Most lambdas ignore their
        /// argument, and only the five untreated-threat states pass notification.RawNotificationId.
        /// A repeated state throws while the initializer runs.
        /// </summary>
        private Dictionary<ProductState, Func<BalloonNotification, Win10ToastData>> CreateProductStateToastFunctionsDictionary()
        {
            // KcPsNoThreats maps to CreateAllOkToast, which is the same toast the task-state
            // branch produces, so both routes give the same result. Any state not listed here
            // makes the product-state step return none.
            return new Dictionary<ProductState, Func<BalloonNotification, Win10ToastData>>{
                // product update state
                {
                    ProductState.KcPsSomeBasesNeedUpdate,
                    __ => _productStateUpdateToastBuilder.CreateSomeBasesNeedUpdateToast()
                },
                {
                    ProductState.KcPsBasesVeryOld,
                    __ => _productStateUpdateToastBuilder.CreateBasesVeryOldToast()
                },
                {
                    ProductState.KcPsBasesOld,
                    __ => _productStateUpdateToastBuilder.CreateBasesOldToast()
                },
               {
                   ProductState.KcPsUpdateNeedReboot,
                   __ => _productStateUpdateToastBuilder.CreateUpdateNeedRebootToast()
               },
               {
                    ProductState.KcPsBasesCorrupted,
                    __ => _productStateUpdateToastBuilder.CreateBasesCorruptedToast()
                },
               {
                   ProductState.KcPsNotUsedProtectionNotRunning,
                   __=> _productStateGenericToastBuilder.CreateProtectionNotRunningToast()
               },
               {
                   ProductState.KcPsNotUsedProtectionDisabled,
                   __ => _productStateGenericToastBuilder.CreateProtectionDisabledToast()
               },
               {
                   ProductState.KcPsNoThreats,__ => _productStateGenericToastBuilder.CreateAllOkToast()
               },
               {
                   ProductState.KcPsTasksMalfunction,__ => _productStateGenericToastBuilder.CreateTasksMalfunctionToast()
               },
               {
                   ProductState.KcPsThreatsRiskwareUntreated,
                   notification=> _productStateGenericToastBuilder.CreateThreatsRiskwareUntreatedToast(notification.RawNotificationId)
               },
               {
                   ProductState.KcPsThreatsAdwareUntreated,
                   notification => _productStateGenericToastBuilder.CreateThreatsAdwareUntreatedToast(notification.RawNotificationId)
               },
               {
                   ProductState.KcPsThreatsSuspiciousUntreated,
                   notification => _productStateGenericToastBuilder.CreateThreatsSuspiciousUntreatedToast(notification.RawNotificationId)
               },
               {
                   ProductState.KcPsThreatsPackedUntreated,
                   notification => _productStateGenericToastBuilder.CreateThreatsPackedUntreatedToast(notification.RawNotificationId)
               },
               {
                   ProductState.KcPsThreatsMalwareUntreated,
                   notification => _productStateGenericToastBuilder.CreateThreatsMalwareUntreatedToast(notification.RawNotificationId)
               },
               {
                   ProductState.KcPsFwAllagedNetActBlocked,
                   ___ => _productStateGenericToastBuilder.CreateFirewallBlockAllToast()
               },
               {
                   ProductState.KcPsNoLicense,
                   ___ => _productStateLicensingToastBuilder.CreateNoLicenseToast()
               },
               {
                   ProductState.KcPsLicenseLimited,
                   ___ => _productStateLicensingToastBuilder.CreateLicenseLimitedToast()
               },
               {
                   ProductState.KcPsLicenseTrial,
                   ___ => _productStateLicensingToastBuilder.CreateLicenseIsTrialToast()
               },
               {
                   ProductState.KcPsLicenseSubscrFailure,
                   ___ => _productStateLicensingToastBuilder.CreateSubscriptionUpdateFailedToast()
               },
               {
                   ProductState.KcPsLicenseSubscrSuspended,
                   ___ => _productStateLicensingToastBuilder.CreateSubscriptionSuspendedToast()
               },
               {
                   ProductState.KcPsLicenseNotificationWarning,
                   ___ => _productStateLicensingToastBuilder.CreateLicenseNotificationWarningToast()
               },
               {
                   ProductState.KcPsLicenseNotificationCritical,
                   ___ => _productStateLicensingToastBuilder.CreateLicenseNotificationCriticalToast()
               },
               {
                   ProductState.KcPsLicenseNotificationInfo,
                   ___ => _productStateLicensingToastBuilder.CreateLicenseNotificationInfoToast()
               },
               {
                   ProductState.KcPsPreinstalledCodeActivationProblem,
                   ___ => _productStateLicensingToastBuilder.CreatePreinstalledCodeActivationProblemToast()
               },
               {
                   ProductState.KcPsWaitPreinstalledCodeActivationCritical,
                   ___ => _productStateLicensingToastBuilder.CreateWaitPreinstalledCodeActivationCriticalToast()
               },
               {
                   ProductState.KcPsLicenseInvalid,
                   ___ => _productStateLicensingToastBuilder.CreateLicenseInvalidToast()
               },
               {
                    ProductState.KcPsFreeCodeActivationProblem,
                    ___ => _productStateLicensingToastBuilder.CreateFreeCodeActivationProblemToast()
                },
               {
                    ProductState.KcPsWaitFreeCodeActivationCritical,
                    ___ => _productStateLicensingToastBuilder.CreateWaitFreeCodeActivationCriticalToast()
                },
               {
                    ProductState.KcPsObsoleteLicense,
                   ___ => _productStateLicensingToastBuilder.CreateObsoleteLicenseToast()
               },
               {
                   ProductState.KcPsOnlyCloudAVEnabled,
                   ___ => _productStateGenericToastBuilder.CreateNotDefaultSecurityApplicationToast()
               },
            };
        }

        /// <summary>
        /// Builds the exact-type table. Every lambda that uses the payload casts notification.Data
        /// to its key's own type. The cast cannot fail, because TryCreateToastDataFromType finds an
        /// entry only when the runtime type of Data equals the key. Entries that need the product
        /// name read it through the lazy provider at call time, not while the table is built.
        /// </summary>
        private Dictionary<Type, Func<BalloonNotification, Win10ToastData>> CreateByTypeToastFunctionDictionary()
        {
            // Plain Add calls, so adding the same type twice throws ArgumentException, which would
            // surface from the constructor.
            var functions = new Dictionary<Type, Func<BalloonNotification, Win10ToastData>>();
            // These first two entries build fixed toasts from the static OtherToastBuilder and
            // never read notification.Data.
            functions.Add(typeof(TracesWarningBalloon), notification => OtherToastBuilder.CreateTracesEnabledToast());
            functions.Add(typeof(BrinenoLoginBalloonData), notification => OtherToastBuilder.CreateBrinenoLoginToast());
            functions.Add(typeof(PhishingLinkProcessedBalloon), notification => WebAvToastBuilder.CreatePhishingLinkToast((PhishingLinkProcessedBalloon)notification.Data));
            functions.Add(typeof(WebInfectedDownloadProcessedBalloon), notification => WebAvToastBuilder.CreateInfectedDownloadProcessedToast((WebInfectedDownloadProcessedBalloon)notification.Data));
            // This report type is routed here instead of to the generic report toast, and it is
            // the only entry that also passes notification.Severity.
            functions.Add(typeof(OdsScanTaskFinishedReport), notification => OdsToastBuilder.CreateOdsToast((OdsScanTaskFinishedReport)notification.Data, notification.Severity));
            functions.Add(typeof(ConnectToNetworkEvent), notification => VpnToastBuilder.CreateWifiToast((ConnectToNetworkEvent)notification.Data));
            functions.Add(typeof(TimeZoneChangedBalloonData), notification => ParentalControlToastBuilder.CreateTimeZoneChangedToast((TimeZoneChangedBalloonData)notification.Data));
            functions.Add(typeof(ApplicationUsageBlockedBalloon), notification => ParentalControlToastBuilder.CreateApplicationUsageBlockedToast((ApplicationUsageBlockedBalloon)notification.Data));
            functions.Add(typeof(FileDownloadBlockedBalloon), notification => ParentalControlToastBuilder.CreateFileDownloadFailedToast((FileDownloadBlockedBalloon)notification.Data));
            functions.Add(typeof(InternetUsageBlockedBalloon), notification => ParentalControlToastBuilder.CreateInternetUsageBlockedToast((InternetUsageBlockedBalloon)notification.Data));
            functions.Add(typeof(PersonalInfoSendingBalloon), notification => ParentalControlToastBuilder.CreatePersonalInfoSendingToast((PersonalInfoSendingBalloon)notification.Data));
            functions.Add(typeof(SocialNetworkMessageBlockedBalloon), notification => ParentalControlToastBuilder.CreateSocialNetworkMessageBlockedToast((SocialNetworkMessageBlockedBalloon)notification.Data));
            functions.Add(typeof(WebBrowsingBlockedBalloon), notification => ParentalControlToastBuilder.CreateWebBrowsingBlockedToast((WebBrowsingBlockedBalloon)notification.Data));
            functions.Add(typeof(UcpConnectionFailedNotification), notification => OtherToastBuilder.CreateBrinenoLoginFailedToast());
            functions.Add(typeof(EncryptionBalloon), notification => OtherToastBuilder.CreateEncryptionToast((EncryptionBalloon)notification.Data));
            functions.Add(typeof(MalwareActionRolledBackBalloon), notification => OtherToastBuilder.CreateMalwareActionRolledBackToast((MalwareActionRolledBackBalloon)notification.Data));
            functions.Add(typeof(ApplicationActionProcessedBalloon), notification => HipsToastBuilder.CreateApplicationActionProcessedToast((ApplicationActionProcessedBalloon)notification.Data));
            functions.Add(typeof(ApplicationControlMalwareProcessedBalloon), notification => HipsToastBuilder.CreateMalwareProcessedToast((ApplicationControlMalwareProcessedBalloon)notification.Data));
            functions.Add(typeof(ApplicationControlSuspicionProcessedBalloon), notification => HipsToastBuilder.CreateSuspicionProcessedToast((ApplicationControlSuspicionProcessedBalloon)notification.Data));
            functions.Add(typeof(ApplicationControlAdwareProcessedBalloon), notification => HipsToastBuilder.CreateAdwareProcessedToast((ApplicationControlAdwareProcessedBalloon)notification.Data));
            functions.Add(typeof(ApplicationControlRiskwareProcessedBalloon), notification => HipsToastBuilder.CreateRiskwareProcessedToast((ApplicationControlRiskwareProcessedBalloon)notification.Data));
            functions.Add(typeof(MalwareProcessedBalloon), notification => SwToastBuilder.CreateMalwareProcessedToast((MalwareProcessedBalloon)notification.Data));
            functions.Add(typeof(MailMessageProcessedBalloon), notification => MailAvToastBuilder.CreateMailMessageProcessedToast((MailMessageProcessedBalloon)notification.Data));
            functions.Add(typeof(WebSslConnectionBlockedBalloon), notification => OtherToastBuilder.CreateWebSslConnectionBlockedToast((WebSslConnectionBlockedBalloon)notification.Data));
            functions.Add(typeof(NetworkConnectedBalloon), notification => OtherToastBuilder.CreateNetworkConnectedToast((NetworkConnectedBalloon)notification.Data));
            // No payload data is read, so every NetworkAttackProcessedBalloon yields the same
            // toast.
            functions.Add(typeof(NetworkAttackProcessedBalloon), notification => OtherToastBuilder.CreateNetworkAttackProcessedToast());
            functions.Add(typeof(TaskExecutionFailedBalloon), notification => TaskStateToastBuilder.CreateTaskExecutionFailedToast((TaskExecutionFailedBalloon)notification.Data));
            // The product name is fetched on each invocation; the first access of Value anywhere
            // in this class creates the provider.
            functions.Add(typeof(TasksDisabledBalloonData), notification => TaskStateToastBuilder.CreateTasksDisabledToast((TasksDisabledBalloonData)notification.Data, _productNameProvider.Value.GetProductName()));
            functions.Add(typeof(SilentInstallResultBalloon), notification => OtherToastBuilder.CreateSilentInstallResultToast((SilentInstallResultBalloon)notification.Data, _productNameProvider.Value.GetProductName()));
            functions.Add(typeof(TaskFinishedBalloon), notification => OtherToastBuilder.CreateUpdaterTaskFinishedToast((TaskFinishedBalloon)notification.Data));
            functions.Add(typeof(NetworkActivityProcessedOnStartupBalloon), notification => FirewallToastBuilder.CreateNetworkActivityProcessedOnStartupToast((NetworkActivityProcessedOnStartupBalloon)notification.Data, _productNameProvider.Value.GetProductName()));
            functions.Add(typeof(MultipleNetworkActivitiesProcessedOnStartupBalloon), notification => FirewallToastBuilder.CreateMultipleNetworkActivitiesProcessedOnStartupToast((MultipleNetworkActivitiesProcessedOnStartupBalloon)notification.Data, _productNameProvider.Value.GetProductName()));
            // Uses only the product name; the balloon's own data is not read.
            functions.Add(typeof(NetworkActivityControlledOnStartupBalloon), notification => FirewallToastBuilder.CreateNetworkActivityControlledOnStartupToast(_productNameProvider.Value.GetProductName()));
            functions.Add(typeof(ZalsalioIntegrationBalloon), notification => OtherToastBuilder.CreateZalsalioIntegrationToast());
            functions.Add(typeof(KidsafeInstallerDownloadFailedBalloon), notification => OtherToastBuilder.CreateSafeKidsInstallerDownloadFailedToast());
            functions.Add(typeof(BasesReduced), notification => OtherToastBuilder.CreateBasesReducedToast((BasesReduced)notification.Data));
            functions.Add(typeof(UpgradeToWin10Finished), notification => OtherToastBuilder.CreateUpgradeToWin10FinishedToast());
            // The three IPM balloon types share the injected _ipmToastBuilder, and the cast type
            // selects its CreateToastData overload. CustomToast is handled separately by
            // TryCreateCustomIpmToast.
            functions.Add(typeof(TextBalloon), notification => _ipmToastBuilder.CreateToastData((TextBalloon)notification.Data));
            functions.Add(typeof(UnreadNewsBalloon), notification => _ipmToastBuilder.CreateToastData((UnreadNewsBalloon)notification.Data));
            functions.Add(typeof(UnreadSingleNewsItemBalloon), notification => _ipmToastBuilder.CreateToastData((UnreadSingleNewsItemBalloon)notification.Data));
            functions.Add(typeof(ScreenBlockerNotFoundBalloon), notification => SwToastBuilder.CreateScreenBlockerNotFoundToast((ScreenBlockerNotFoundBalloon)notification.Data));
            functions.Add(typeof(KsdeInstallerDownloadFailedBalloon), notification => VpnToastBuilder.CreateKsdeInstallerDownloadFailedToast());
            functions.Add(typeof(UpdatesFoundBalloon), notification => PatchManagementToastBuilder.CreateUpdatesFoundToast((UpdatesFoundBalloon)notification.Data));
            functions.Add(typeof(SingleUpdateFoundBalloon), notification => PatchManagementToastBuilder.CreateSingleUpdateFoundToast((SingleUpdateFoundBalloon)notification.Data));
            functions.Add(typeof(UpdateTimeoutBalloon), notification => PatchManagementToastBuilder.CreateUpdateTimeoutToast((UpdateTimeoutBalloon)notification.Data));
            functions.Add(typeof(UpdatesInstalledBalloon), notification => PatchManagementToastBuilder.CreateUpdatesInstalledToast((UpdatesInstalledBalloon)notification.Data));
            // The single-install balloon goes to the same CreateUpdatesInstalledToast name as the
            // multi-install one, resolved by the argument's type.
            functions.Add(typeof(SingleUpdateInstalledBalloon), notification => PatchManagementToastBuilder.CreateUpdatesInstalledToast((SingleUpdateInstalledBalloon)notification.Data));
            functions.Add(typeof(UnsecureWifiRecommendUseVpnEventData), notification => VpnToastBuilder.CreateUnsecureWifiRecommendUseVpnToast((UnsecureWifiRecommendUseVpnEventData)notification.Data));
            functions.Add(typeof(UnsecureWifiRecommendEnableVpnEventData), notification => VpnToastBuilder.CreateUnsecureWifiRecommendEnableVpnToast((UnsecureWifiRecommendEnableVpnEventData)notification.Data));
            functions.Add(typeof(CannotStartKsdeEventData), notification => VpnToastBuilder.CreateCannotStartKsdeToast());
            functions.Add(typeof(AdaptiveScenarioEventData), notification => VpnToastBuilder.CreateAdaptiveScenarioToast((AdaptiveScenarioEventData)notification.Data));
            functions.Add(typeof(AdaptiveScenarioRedirectionEventData), notification => VpnToastBuilder.CreateAdaptiveScenarioRedirectionToast((AdaptiveScenarioRedirectionEventData)notification.Data));
            functions.Add(typeof(AdaptiveScenarioProhibitedLocationEventData), notification => VpnToastBuilder.CreateAdaptiveScenarioProhibitedLocationToast((AdaptiveScenarioProhibitedLocationEventData)notification.Data));
            functions.Add(typeof(BrinenoLoginFromOtherProductBalloonData), notification => OtherToastBuilder.CreateBrinenoLoginFromOtherProductToast((BrinenoLoginFromOtherProductBalloonData)notification.Data));
            functions.Add(typeof(WeakSettingsFixCompletedBalloonData), notification => WeakSettingsToastBuilder.CreateWeakSettingsFixCompletedToast((WeakSettingsFixCompletedBalloonData)notification.Data));
            functions.Add(typeof(WeakSettingsProcessBlocksOperationBalloonData), notification => WeakSettingsToastBuilder.CreateWeakSettingsProcessBlocksOperationToast((WeakSettingsProcessBlocksOperationBalloonData)notification.Data));
            // This entry uses an injected builder rather than a static one, so it relies on
            // _productStateLicensingToastBuilder having been stored before the table is used,
            // which the constructor's order ensures.
            functions.Add(typeof(BlockedLicenseBalloonData), notification => _productStateLicensingToastBuilder.CreateLicenseBlockedToast((BlockedLicenseBalloonData)notification.Data));
            functions.Add(typeof(IncompatibleWebsiteExcludedBalloonData), notification => OtherToastBuilder.WebsiteAddedToMitmExcludeListToast((IncompatibleWebsiteExcludedBalloonData)notification.Data));
            functions.Add(typeof(AdaptationFailedBalloon), notification => OtherToastBuilder.CreateAdaptationFailedToast(_productNameProvider.Value.GetProductName()));
            functions.Add(typeof(BrowserSslProblemBalloon), notification => OtherToastBuilder.CreateMozillaCertificateProblemToast((BrowserSslProblemBalloon)notification.Data));
            functions.Add(typeof(SafeKidsInstalledBalloon), notification => OtherToastBuilder.CreateSafeKidsInstalledToast(_productNameProvider.Value.GetProductName()));
            functions.Add(typeof(SafeKidsProtectedByPassword), notification => OtherToastBuilder.CreateSafeKidsProtectedByPasswordToast());
            // Last entry; the table is returned as built, and nothing in this class adds to it
            // afterwards.
            functions.Add(typeof(BalloonsSkippedBalloon), notification => OtherToastBuilder.CreateBalloonsSkippedToast((BalloonsSkippedBalloon)notification.Data));

            return functions;
        }
    }
}
