/*
 * Turns toast clicks into product actions and builds the protocol URIs that toasts carry. Static
 * helpers encode a report record or an IPM link as a ToastAction plus string arguments.
 * ExecuteAction later receives that action with its arguments and dispatches it to the view
 * navigator, the updater, browser launches, balloon commands, settings or IPM services. Purchase
 * scenarios for IPM toasts are parked in a static map keyed by tracking id when stored, and are
 * taken out once when the toast's IPM alias or URL action runs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Reporting.Converters;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.Vpn.Services;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Platform.UI.Toasts;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Errors;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Balloons.Services;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Toasts;
using NorveVia.UI.Platform.Toasts;

namespace NorveVia.Kis.UI.Toasts {
    public sealed class ToastActions : ToastActionsBase {
        /// <summary>
        /// Item name passed with each alias execution and URL open in this class, and to the
        /// limited-bases info link.
        /// </summary>
        public const string IpmUnspecifiedItem = "Toast";
        /// <summary>
        /// Argument key under which an IPM toast carries the Guid text of its stored purchase
        /// scenario; the ExecuteIpmAlias and ExecuteIpmUrl cases read it to take that scenario back
        /// out.
        /// </summary>
        public const string TrackingIdParameter = "trackingId";
        /// <summary>
        /// Shared by all instances and threads: StorePurchaseScenario adds,
        /// HasStoredPurchaseScenario peeks and ExtractPurchaseScenario removes. An entry stays
        /// until its action runs, so scenarios for toasts that are never clicked remain in the map.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, PurchaseScenario> _ipmPurchaseScenarios = new ConcurrentDictionary<Guid, PurchaseScenario>();

        /// <summary>
        /// Lazy services are resolved only when a case of ExecuteAction that needs them runs;
        /// _balloonCommands and _settingsManager are held directly.
        /// </summary>
        private readonly Lazy<IOpenUrlService> _openUrlService;
        private readonly Lazy<IpmNewsProvider> _newsProvider;
        private readonly Lazy<BrinenoPortalRedirector> _brinenoPortalRedirector;
        private readonly Lazy<IKsdeUiNavigator> _ksdeUiControlLazy;
        private readonly Lazy<KsdeFacadeService> _ksdeFacadeServiceLazy;
        private readonly Lazy<IAliasExecuter> _aliasExecuter;
        private readonly Lazy<IIpmViewLauncher> _ipmViewLauncher;
        private readonly BalloonCommands _balloonCommands;
        private readonly Lazy<PurchaseScenarioHolder> _purchaseScenarioHolder;
        private readonly ISettingsManager _settingsManager;
        /// <summary>
        /// Marks ToastAction members that name IPM links; IsIpmAction tests for it at the start of
        /// the name and GetAction strips it.
        /// </summary>
        private const string IpmToastActionPrefix = "IPM_";

        /// <summary>
        /// Encodes a report record so the OpenReports case of ExecuteAction can reopen it. The pane
        /// chosen for the record's task goes under DataParameter as an enum name, the event id as
        /// decimal text, and the timestamp as the long from ToFileTimeUtcSafe; ExecuteAction parses
        /// these back as uint and long to build a ReportId.
        /// </summary>
        public static string OpenReportsConvertToProtocolUri(ReportRecord reportRecord) {
            // The pane's name, not its number, is stored, so Enum.TryParse on the receiving side
            // reads it back by name.
            var paneType = TaskIdToEventsPaneConverter.SelectReportPane((TaskId)reportRecord.TaskId).ToString();
            var args = new Dictionary<string, string> {
                { DataParameter, paneType },
                { "reportEventId", reportRecord.EventId.ToString() },
                { "reportTimeStampId", reportRecord.Timestamp.ToFileTimeUtcSafe().ToString() }
            };
            return ConvertToProtocolUri(ToastAction.OpenReports, args);
        }

        /// <summary>
        /// Maps an IPM link to what a toast should open, attaching contentId whenever a protocol
        /// URI is built. Null or blank input opens the account page. Otherwise the trimmed link is
        /// matched case-insensitively against each ToastAction name with IPM_ removed, and the
        /// first match becomes a protocol URI; for example " OpenVpn " trims to "OpenVpn" and
        /// becomes the OpenVpn action. An unmatched link must parse as a URI and is returned
        /// trimmed, without contentId.
        /// </summary>
        public static string CreateIpmProtocolUri(string uri, string contentId) {
            var args = new Dictionary<string, string> {
                { "contentId", contentId },
            };

            if (string.IsNullOrWhiteSpace(uri)) {
                return ConvertToProtocolUri(ToastAction.IpmOpenAccountPage, args);
            }

            var link = uri.Trim();

            // Members without the IPM_ prefix are compared by their full name, so if IPM_X and X
            // both exist they compare equal after stripping, and the order
            // EnumOperations.GetMembers returns decides which one wins.
            foreach (ToastAction toastAction in EnumOperations.GetMembers<ToastAction>()) {
                if (string.Equals(GetAction(toastAction), link, StringComparison.InvariantCultureIgnoreCase)) {
                    return ConvertToProtocolUri(toastAction, args);
                }
            }

            // Only reached when no action matched; a link that does not parse as a URI fails this
            // guard with a message naming the link.
            Guard.Argument(link.TryParseUri().HasValue, $"Bad ipm link format '{link}'");
            return link;
        }

        /// <summary>
        /// The match is case-sensitive on the exact prefix, so a member such as IpmOpenAccountPage
        /// is not an IPM action and is handled as an ordinary case.
        /// </summary>
        public static bool IsIpmAction(ToastAction toastAction) {
            return toastAction.ToString().StartsWith(IpmToastActionPrefix);
        }

        /// <summary>
        /// Parks a scenario until its toast is clicked. The tracking id must already be set, which
        /// is asserted. If the id is already stored, the earlier scenario is kept and only a
        /// warning is traced, so each tracking id needs to be unique per toast.
        /// </summary>
        public static void StorePurchaseScenario(PurchaseScenario purchaseScenario) {
            Guard.Assert(purchaseScenario.CustomTrackingId != null, "CustomTrackingId is not initialized");
            if (!_ipmPurchaseScenarios.TryAdd(purchaseScenario.CustomTrackingId.Value, purchaseScenario)) {
                ToastTracer.TraceWarning($"{nameof(PurchaseScenario)} with TrackingId={purchaseScenario.CustomTrackingId}, IpmContentId={purchaseScenario.ContentId} wasn`t not added to storage");
            }
        }

        /// <summary>
        /// Peeks without removing; text that is not a Guid, such as an empty tracking id, gives
        /// false.
        /// </summary>
        public static bool HasStoredPurchaseScenario(string trackingId) {
            return Guid.TryParse(trackingId, out var parsedTrackingId) && _ipmPurchaseScenarios.ContainsKey(parsedTrackingId);
        }

        /// <summary>
        /// Builds a fresh scenario named NewsBalloon on each call, so each news action gets its own
        /// scenario instead of a stored one.
        /// </summary>
        private PurchaseScenario CreateNewsBalloonScenario() {
            return _purchaseScenarioHolder.Value.CreateScenario("NewsBalloon");
        }

        /// <summary>
        /// Replace strips every occurrence of the prefix, not only a leading one. For a member
        /// without it, the full name comes back unchanged, which is what lets CreateIpmProtocolUri
        /// match ordinary actions too.
        /// </summary>
        private static string GetAction(ToastAction toastAction) {
            return toastAction.ToString().Replace(IpmToastActionPrefix, string.Empty);
        }

        /// <summary>
        /// One-shot lookup: a parsed, stored id is removed as it is returned, so a second click on
        /// the same toast gets EmptyPurchaseScenario.Instance, as does a missing or malformed
        /// tracking id.
        /// </summary>
        private PurchaseScenario ExtractPurchaseScenario(string trackingId) {
            if (Guid.TryParse(trackingId, out var parsedTrackingId) && _ipmPurchaseScenarios.TryRemove(parsedTrackingId, out var purchaseScenario)) {
                ToastTracer.TraceInformation("PurchaseScenario successfully extracted for " + trackingId);
                return purchaseScenario;
            }

            return EmptyPurchaseScenario.Instance;
        }

        /// <summary>
        /// Runs one toast action with the string arguments decoded from its protocol URI. Most
        /// cases ignore args. Those that read it use an empty string for absent keys and trace
        /// instead of throwing when parsing fails, except the IPM alias and URL cases, which assert
        /// their DataParameter. Members with no case that are not IPM actions throw
        /// InvalidEnumArgumentException.
        /// </summary>
        public void ExecuteAction(ToastAction action, Dictionary<string, string> args) {
            switch (action) {
                // Clicking the toast body itself does nothing here.
                case ToastAction.self:
                    break;
                case ToastAction.SupportTools:
                    _viewNavigator.ShowSupportTools();
                    break;
                case ToastAction.OpenReports:
                    ToastTracer.TraceInformation("open reports");
                    // Data holds the pane name written by OpenReportsConvertToProtocolUri.
                    // Enum.TryParse also accepts numeric text, so a value such as "3" parses even
                    // when it is not a defined pane.
                    var data = args.GetOrAdd(DataParameter, string.Empty);
                    if (Enum.TryParse(data, out EventsPaneType reportPaneType)) {
                        var reportEventIdStr = args.GetOrAdd("reportEventId", string.Empty);
                        var reportTimeStampIdStr = args.GetOrAdd("reportTimeStampId", string.Empty);
                        // Both ids must parse with invariant rules for a specific report to be
                        // selected; if either is absent or malformed, the pane still opens for
                        // today without a ReportId. NumberStyles.Number allows signs, spaces and
                        // group separators, so "1,024" reads as 1024, while "-1" fails for the
                        // uint event id.
                        if (uint.TryParse(reportEventIdStr, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var reportEventId) &&
                            long.TryParse(reportTimeStampIdStr, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var reportTimeStampId)) {
                            var reportId = new ReportId() {
                                EventId = reportEventId,
                                TimeStamp = reportTimeStampId
                            };
                            _viewNavigator.ShowDetailedReports(reportPaneType, ReportPeriod.Today, reportId);
                        } else {
                            _viewNavigator.ShowDetailedReports(reportPaneType, ReportPeriod.Today, null);
                        }
                    } else {
                        // An empty or unparsable pane falls back to the general reports view with
                        // no scenario.
                        ToastTracer.TraceError("Failed to to parse eventsPaneType: {0}", data);
                        _viewNavigator.ShowReports(EmptyPurchaseScenario.Instance);
                    }
                    break;
                case ToastAction.OpenNetworkAttacks:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.Attacks, ReportPeriod.Today, null);
                    break;
                // Same pane as OpenNetworkAttacks, but over ReportPeriod.Week instead of Today.
                case ToastAction.OpenNetworkAttacksCount:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.Attacks, ReportPeriod.Week, null);
                    break;
                case ToastAction.OpenThreatRemedyTool:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.AvTools, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenThreats:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.Threats, ReportPeriod.Today, null);
                    break;
                // Browser launches are started and not awaited, so the switch returns at once.
                case ToastAction.OpenWifiRisksHome:
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.WifiRisksHomeLink());
                    break;
                case ToastAction.OpenWifiRisksPublic:
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.WifiRisksPublicLink());
                    break;
                case ToastAction.OpenParentalControlAccount:
                    _viewNavigator.ShowParentalControlAccountMainScreen(СurrentUserId);
                    break;
                case ToastAction.OpenParentalControl:
                    _viewNavigator.ShowParentalControl(EmptyPurchaseScenario.Instance);
                    break;
                case ToastAction.OpenBrinenoConnectionError:
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.HelpUrlBrinenoConnectionErrorLink());
                    break;
                case ToastAction.OpenReports_Applications:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.Applications, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_FakeWeb:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.Phishing, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_Transactions:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.SecureMoney, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_Vulnerabilities:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.SecureOs, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenUpdates:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.Updates, ReportPeriod.Today, null);
                    break;
                // Starts a user-initiated update only when the updater allows it; otherwise the
                // click has no effect and nothing is traced.
                case ToastAction.UpdateForce:
                    if (_updaterTask.IsUpdateAllowed) {
                        _updaterTask.Start(RequestInitiatorType.User);
                    }
                    break;
                case ToastAction.OpenReports_AppHips:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.AppHips, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_PrivacyGuard:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.PrivacyGuard, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_GamingMode:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.GamingMode, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_StartupIntegrityCheck:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.StartupIntegrityCheck, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_ExploitPreventionDetections:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.ExploitPreventionDetections, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_WebAntivirus:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.WebAntivirus, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_ExploitPrevention:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.ExploitPrevention, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_RdProtection:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.Phishing, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_KsdeConnection:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.KsdeConnection, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_IdentifyDisks:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.IdentifyDisks, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_MitmTlsError:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.MitmTlsError, ReportPeriod.Today, null);
                    break;
                case ToastAction.ShowApplicationScanDialog:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.AppPackageScanThreats, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenReports_DeviceControl:
                    _viewNavigator.ShowDetailedReports(EventsPaneType.DeviceControl, ReportPeriod.Today, null);
                    break;
                case ToastAction.OpenProduct:
                    _viewNavigator.ShowMainWindow();
                    break;
                case ToastAction.OpenSilentUpdater:
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.SilentUpdateErrorLink());
                    break;
                case ToastAction.OpenIncompatibleSoftwareLink:
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.SilentUpdateIncompatibleSoftwareLink());
                    break;
                case ToastAction.OpenPasswordManagerPage:
                    _viewNavigator.ShowPasswordManagerIntegrationPage(EmptyPurchaseScenario.Instance);
                    break;
                case ToastAction.OpenSafeKidPage:
                    _viewNavigator.ShowSafeKids(EmptyPurchaseScenario.Instance);
                    break;
                case ToastAction.ShowSecRisksReports:
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.LimitedBasesInfoLink(IpmUnspecifiedItem));
                    break;
                // Unlike UpdateForce, the updater view is shown whether or not an update could be
                // started.
                case ToastAction.OpenUpdater:
                    if (_updaterTask.IsUpdateAllowed) {
                        _updaterTask.Start(RequestInitiatorType.User);
                    }
                    _viewNavigator.ShowUpdater(EmptyPurchaseScenario.Instance);
                    break;
                case ToastAction.IpmOpenAccountPage:
                    _viewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance);
                    break;
                case ToastAction.OpenLicensePage:
                    _viewNavigator.ShowUpdater(EmptyPurchaseScenario.Instance);
                    break;
                case ToastAction.OpenShowScenesPage:
                    _viewNavigator.ShowProblemList(null);
                    break;
                case ToastAction.OpenProblemChecklist:
                    _viewNavigator.ShowProblemList(GroupId.Checklist);
                    break;
                case ToastAction.ShowTipsAndAdvicesPage:
                    _viewNavigator.ShowTipsAndRecommendations();
                    break;
                case ToastAction.OpenSettingsGeneralTab:
                    _viewNavigator.ShowSettings(SettingsTabId.General);
                    break;
                case ToastAction.ShowWiFiNetworkMonitor:
                    _viewNavigator.ShowNetworkMonitor(EmptyPurchaseScenario.Instance);
                    break;
                case ToastAction.OpenBuy:
                    _viewNavigator.ShowActivationScenarioWizard(ActivationScenarioType.Purchase, EmptyPurchaseScenario.Instance);
                    break;
                case ToastAction.ShowNewsList:
                    _viewNavigator.ShowNewsList(CreateNewsBalloonScenario());
                    break;
                case ToastAction.ShowLatestNewsItem:
                    _viewNavigator.ShowNewsItem(_newsProvider.Value.GetLatestUnreadOrLatestNewsItem(), CreateNewsBalloonScenario(), false);
                    break;
                case ToastAction.OpenPrivacySettings:
                    _viewNavigator.ShowEncryption(EmptyPurchaseScenario.Instance);
                    break;
                case ToastAction.OpenMainWindow:
                    _viewNavigator.ShowMainWindow();
                    break;
                case ToastAction.OpenGamingModePage:
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.GamingModeInfoLink());
                    break;
                case ToastAction.OpenNetworkSettingsPage:
                    _viewNavigator.ShowManageNetworks();
                    break;
                case ToastAction.OpenVpn:
                    _viewNavigator.ShowVpn(EmptyPurchaseScenario.Instance);
                    break;
                case ToastAction.OpenKsde:
                    _ksdeUiControlLazy.Value.ShowMainWindow();
                    break;
                case ToastAction.OpenThirdPartyProductsSettingsPage:
                    _viewNavigator.ShowThirdPartyUpdates();
                    break;
                case ToastAction.OpenWeakSettings:
                    _viewNavigator.ShowWeakSettingsList();
                    break;
                case ToastAction.OpenVpnProtectConnection:
                    break;
                case ToastAction.ShowNotDefaultApplicationMessage:
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.NotDefaultSecurityApplicationLink());
                    break;
                case ToastAction.OpenBrinenoPortal:
                    // The class name is passed as the caller name, as it is for the KSDE
                    // subscription URL below.
                    _brinenoPortalRedirector.Value.ShowManagmentConsole(GetType().Name);
                    break;
                case ToastAction.OpenMitmWebsiteIncompatibleList:
                    _viewNavigator.ShowMitmWebsiteIncompatibleList();
                    break;
                case ToastAction.OpenAntivirusTest:
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.AdaptationFailedSupportLink());
                    break;
                case ToastAction.OpenCompromisedAccountsForm: {
                    // The form id comes from DataParameter; when it is absent, an empty id is
                    // passed on.
                    var formId = args.GetOrAdd(DataParameter, string.Empty);
                    _viewNavigator.ShowCompromisedAccountsWelcomePage(EmptyPurchaseScenario.Instance, formId, false);
                    break;
                }
                case ToastAction.OpenCompromisedPhoneNumberCheck: {
                    var phoneCheckId = args.GetOrAdd(DataParameter, string.Empty);
                    _viewNavigator.ShowCompromisedPhoneNumberCheck(phoneCheckId, false);
                    break;
                }
                case ToastAction.OpenBuyKsdeLicensePage:
                    // The subscription URL is optional; with no value, nothing opens and only an
                    // error is traced.
                    var getSubscriptionUrl = _ksdeFacadeServiceLazy.Value.GetSubscriptionUrl(GetType().Name);
                    if (getSubscriptionUrl.HasValue)
                        WebBrowserLauncher.OpenInDefaultBrowserAsync(getSubscriptionUrl.Value);
                    else
                        ToastTracer.TraceError("Failed to get buy license URL for KSDE");
                    break;
                case ToastAction.OpenVpnAdvancedSettings:
                    _viewNavigator.ShowVpnAdvancedSettings();
                    break;
                case ToastAction.OpenNotificationSettings:
                    _balloonCommands.ShowNotificationSettings();
                    break;
                case ToastAction.DisableNotification: {
                    // Both ids must parse as uint with invariant rules; for example componentId
                    // "7" and notificationId "12" call Disable(12, 7), with the notification id
                    // first. If either fails, nothing is disabled and the raw strings are traced.
                    var componentIdStr = args.GetOrAdd("componentId", string.Empty);
                    var notificationIdStr = args.GetOrAdd("notificationId", string.Empty);
                    if (uint.TryParse(notificationIdStr, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var notificationId) &&
                        uint.TryParse(componentIdStr, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var componentId))
                        _balloonCommands.Disable(notificationId, componentId);
                    else
                        ToastTracer.TraceError("Failed to disable notification with notificationId: " + notificationIdStr + " and componentId = " + componentIdStr);
                    break;
                }
                case ToastAction.AddToWifiExcludeList:
                    // The SSID arrives percent-encoded in the arguments, so it is unescaped before
                    // it is stored, while the trace shows the raw form. The reason is read as a
                    // SecurityFlaw from the "reason" key. A missing ssid key only warns.
                    if (args.TryGetValue("ssid", out var ssid)) {
                        var reason = args.ExtractEnumValue<SecurityFlaw>("reason");
                        ToastTracer.TraceInformation("User chose to add wifi network (SSID='{0}', Reason='{1}')", ssid, reason);
                        _settingsManager.WiFiProtectionSettings.AddNetworkToSkipList(Uri.UnescapeDataString(ssid), reason);
                    } else
                        ToastTracer.TraceWarning("AddWifiSkipList: empty ssid");
                    break;
                case ToastAction.OpenMozillaCertificatesLearnMoreLink:
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.MozillaCertificatesLearnMoreLink());
                    break;
                case ToastAction.InstallFirefoxPlugin:
                    _actionsExecuter.Value.InstallFirefoxPlugin();
                    break;
                case ToastAction.InstallChromePlugin:
                    _actionsExecuter.Value.InstallChromePlugin();
                    break;
                case ToastAction.InstallMSEdgePlugin:
                    _actionsExecuter.Value.InstallMSEdgePlugin();
                    break;
                case ToastAction.InstallYandexPlugin:
                    _actionsExecuter.Value.InstallYandexPlugin();
                    break;
                case ToastAction.InstallOperaPlugin:
                    _actionsExecuter.Value.InstallOperaPlugin();
                    break;
                case ToastAction.OpenDeviceControlRequestAccess:
                    _viewNavigator.ShowDeviceControlRequestAccessWindow();
                    break;
                case ToastAction.SendEmail: {
                    // Sender, body and receiver are percent-decoded before sending, while
                    // messageGuid is passed as received; absent keys become empty strings.
                    var sender = Uri.UnescapeDataString(args.GetOrAdd("messageSender", string.Empty));
                    var message = Uri.UnescapeDataString(args.GetOrAdd("messageBody", string.Empty));
                    var receiver = Uri.UnescapeDataString(args.GetOrAdd("messageReceiver", string.Empty));
                    var messageGuid = args.GetOrAdd("messageGuid", string.Empty);
                    SendRequest(sender, message, receiver, messageGuid);
                    break;
                }
                case ToastAction.EnableAutoRun:
                    _actionsExecuter.Value.EnableAutoRun();
                    break;
                case ToastAction.EnableAutoUpdate:
                    _actionsExecuter.Value.EnableAutoUpdate();
                    break;
                case ToastAction.EnableSelfDefense:
                    _actionsExecuter.Value.EnableSelfDefense();
                    break;
                case ToastAction.ExecuteIpmAlias: {
                    ToastTracer.TraceInformation("Open IpmAlias");
                    // DataParameter must carry the alias. The tracking id, if any, retrieves and
                    // removes the scenario stored for this toast, and that scenario is handed to
                    // the alias executer; a failed alias is only traced.
                    Guard.Assert(args.TryGetValue(DataParameter, out var ipmAlias), $"{DataParameter} parameter is missed for {action}");
                    var trackingId = args.GetOrAdd(TrackingIdParameter, string.Empty);
                    PurchaseScenario purchaseScenario = ExtractPurchaseScenario(trackingId);
                    var result = _aliasExecuter.Value.TryExecuteAlias(ipmAlias, IpmUnspecifiedItem, purchaseScenario);

                    if (result != AliasExecuteResult.Succeed) {
                        ToastTracer.TraceWarning($"Failed to execute alias: {ipmAlias}");
                    }
                    break;
                }
                case ToastAction.ExecuteIpmUrl: {
                    ToastTracer.TraceInformation("Open url");
                    // Same flow as the alias case, but the URL is percent-decoded and opened
                    // through the URL service, and the result is traced whatever it is.
                    Guard.Assert(args.TryGetValue(DataParameter, out var url), $"{DataParameter} parameter is missed for {action}");
                    var trackingId = args.GetOrAdd(TrackingIdParameter, string.Empty);
                    PurchaseScenario purchaseScenario = ExtractPurchaseScenario(trackingId);
                    var openResult = _openUrlService.Value.OpenUrl(Uri.UnescapeDataString(url), IpmUnspecifiedItem, purchaseScenario);
                    ToastTracer.TraceInformation($"Open url result: {openResult}");
                    break;
                }
                default:
                    // IPM_ members with no case of their own are treated as links: the name
                    // without the prefix is opened as a URL with the empty scenario. Any other
                    // member without a case throws.
                    if (IsIpmAction(action)) {
                        _openUrlService.Value.OpenUrl(GetAction(action), IpmUnspecifiedItem, EmptyPurchaseScenario.Instance);
                    } else
                        throw new InvalidEnumArgumentException(nameof(action), (int)action, typeof(ToastAction));
                    break;
            }
        }
    }
}
