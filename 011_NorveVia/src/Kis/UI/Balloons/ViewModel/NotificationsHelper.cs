/*
 * Turns a ReportRecord notification into the localized header and detail fields shown in balloons
 * and toasts. Each method casts the record's EventId to KisNotifications and switches on it. The
 * header key, scope and parameters are computed separately and joined in
 * LocalizeKisBalloonsHeader. The balloon and toast field methods handle two events with
 * channel-specific text and pass every other event to the shared GetKisAdditionalFields. Some
 * cases test the record's runtime type with `is` and fall back on a mismatch, while others pass it
 * through Guard helpers. All members are static, and the only shared state is the scope constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.TimeConverters;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.UserNotifications.Localization;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    /// <inheritdoc />
    public sealed class NotificationsHelper : NotificationHelperBase
    {
        /// <summary>
        /// Scope for header and body strings that are specific to balloons.
        /// </summary>
        private const string BalloonsScope = "balloons";
        /// <summary>
        /// Scope used by the toast methods for the same events the balloon methods handle.
        /// </summary>
        private const string ToastsScope = "toasts";
        /// <summary>
        /// Fallback scope for events whose key is the raw enum name, such as
        /// "eNotify_WebAvURLAlert".
        /// </summary>
        private const string ReportsEventIdScope = "reports_event_id";

        /// <summary>
        /// Builds the balloon header from three separate lookups: key, balloon scope and optional
        /// parameters. For eNotify_HipsProgram this gives key "HipsProgram_Header", scope
        /// "balloons" and an ApplicationName parameter. Toast headers are not built here, because
        /// this always uses the balloon scope method.
        /// </summary>
        public static string LocalizeKisBalloonsHeader(ReportRecord notificationData)
        {
            var localizationKey = GetKisHeaderLocalizationKey(notificationData);
            var localizationScope = GetKisBalloonsHeaderLocalizationScope(notificationData);

            var headerParams = GetKisHeaderParameters(notificationData);

            // A null parameter map selects plain Localize. Otherwise the string values are widened
            // to object, because the map passed on holds object values.
            return headerParams == null ? Localize(localizationKey, localizationScope) : 
                LocalizeWithParameters(localizationKey, localizationScope, headerParams.ToDictionary(kvp => kvp.Key, kvp => (object)kvp.Value));
        }

        /// <summary>
        /// Derives the localization key, mostly from the enum member's name. A numeric id that is
        /// not defined in KisNotifications formats as its digits, so such an id becomes the key
        /// unchanged.
        /// </summary>
        public static string GetKisHeaderLocalizationKey(ReportRecord notificationData)
        {
            var eventId = (KisNotifications)notificationData.EventId;
            switch (eventId)
            {
                case KisNotifications.eNotify_HipsGetWebCam:
                case KisNotifications.eNotify_HipsGetMicrophone:
                    // This is a hard cast, so a record of another type with one of these ids
                    // throws InvalidCastException. The cases below use soft checks instead.
                    var webCamAccess = (HipsReport)notificationData;
                    // Only an Allow verdict counts as allowed. Every other verdict value picks the
                    // Denied key.
                    var isRequestAllowed = webCamAccess.Result.Verdict == (uint)DecisionVerdict.Allow;
                    return eventId == KisNotifications.eNotify_HipsGetWebCam
                        ? (isRequestAllowed ? "Hips_WebcamAccess_Allowed_Header" : "Hips_WebcamAccess_Denied_Header")
                        : (isRequestAllowed ? "Hips_AudioAccess_Allowed_Header" : "Hips_AudioAccess_Denied_Header");

                case KisNotifications.eNotify_HipsCalcHash:
                case KisNotifications.eNotify_HipsScanObject:
                case KisNotifications.eNotify_HipsProgram:
                case KisNotifications.eNotify_HipsSecureConnection:
                    // For example, eNotify_HipsCalcHash becomes "eNotify_HipsCalcHash_Header", and
                    // the Replace below turns it into "HipsCalcHash_Header".
                    var header = $"{eventId}_Header";
                    return header.Replace("eNotify_", string.Empty);

                case KisNotifications.eNotify_SSFWTracesEnabledInfo:
                    return "TracesEnabled_Title";

                case KisNotifications.eNotify_SystemAuditPCLogonFailed:
                    return "Avz_PrivacyCleaner_LogonFailed_Header";

                case KisNotifications.eNotify_WebAvURLDangerous:
                case KisNotifications.eNotify_WebAvURLAlert:
                case KisNotifications.eNotify_WebAvTrafficAlert:

                    // Unlike the HIPS keys, these keep the "eNotify_" prefix and get no "_Header"
                    // suffix. This matches the scope method, which sends them to reports_event_id.
                    var webAvReport = (WebAvReport)notificationData;
                    var typeVariation = $"{eventId}";

                    // Both the malicious-site and malware-behaviour detect types give, for
                    // example, "eNotify_WebAvURLAlert_Malware".
                    if (webAvReport.Result.Type.In(DetectType.DT_MALICIOUS_SITE, DetectType.DT_MALWARE_BEHAVIOUR))
                    {
                        typeVariation += "_Malware";
                    }

                    return typeVariation;

                case KisNotifications.eNotify_WebAvStart:
                    // A record of the wrong type breaks to the plain enum name at the end. The
                    // scope method returns reports_event_id for the same case, so the key and the
                    // scope stay paired.
                    if (!(notificationData is WebAvReport webAvStartReport))
                        break;

                    header = $"{eventId}_Header";
                    return header.Replace("eNotify_", string.Empty);

                case KisNotifications.eNotify_IdsNetworkAttack:
                    if (!(notificationData is IdsReport idsReport))
                        break;

                    // Only an exact Deny verdict gives "Denied", so any other value reads as
                    // "Allowed". An example result is "IdsNetworkAttack_Denied_Header".
                    var idsVariation = (idsReport.Verdict == (UInt32)DecisionVerdict.Deny) ? "Denied" : "Allowed";
                    header = $"{eventId}_{idsVariation}_Header";
                    
                    return header.Replace("eNotify_", string.Empty);
                
                case KisNotifications.eNotify_BrinenoMobile_NewLogin:
                    if (!(notificationData is SystemAuditBrinenoLogin brinenoLoginReport))
                        break;

                    // The "eNotify_" prefix is kept here, giving for example
                    // "eNotify_BrinenoMobile_NewLogin_CurrentDeviceSession".
                    return brinenoLoginReport.IsCurrentDeviceSession ? $"{eventId}_CurrentDeviceSession" : $"{eventId}";

                default:
                    return $"{eventId}";
            }

            // Reached only through the breaks above, when a record does not have the expected
            // runtime type.
            return $"{eventId}";
        }

        /// <summary>
        /// Chooses the balloon scope for events whose keys live in the balloons table. Everything
        /// else, including records of the wrong type for WebAvStart and IDS, resolves in
        /// reports_event_id.
        /// </summary>
        public static string GetKisBalloonsHeaderLocalizationScope(ReportRecord notificationData)
        {
            var eventId = (KisNotifications)notificationData.EventId;

            switch (eventId)
            {
                case KisNotifications.eNotify_HipsCalcHash:
                case KisNotifications.eNotify_HipsScanObject:
                case KisNotifications.eNotify_HipsProgram:
                case KisNotifications.eNotify_HipsGetWebCam:
                case KisNotifications.eNotify_HipsGetMicrophone:
                case KisNotifications.eNotify_HipsSecureConnection:
                case KisNotifications.eNotify_SSFWTracesEnabledInfo:
                case KisNotifications.eNotify_SystemAuditPCLogonSucceeded:
                case KisNotifications.eNotify_SystemAuditPCLogonFailed:
                    return BalloonsScope;
                case KisNotifications.eNotify_WebAvStart:
                    if (!(notificationData is WebAvReport webAvStartReport))
                        break;
                    return BalloonsScope;
                case KisNotifications.eNotify_IdsNetworkAttack:
                    if (!(notificationData is IdsReport idsReport))
                        break;
                    return BalloonsScope;
            }

            return ReportsEventIdScope;
        }

        /// <summary>
        /// Has the same case list and type checks as the balloon scope method, and differs only in
        /// returning the toast scope.
        /// </summary>
        public static string GetKisToastsHeaderLocalizationScope(ReportRecord notificationData)
        {
            var eventId = (KisNotifications)notificationData.EventId;

            switch (eventId)
            {
                case KisNotifications.eNotify_HipsCalcHash:
                case KisNotifications.eNotify_HipsScanObject:
                case KisNotifications.eNotify_HipsProgram:
                case KisNotifications.eNotify_HipsGetWebCam:
                case KisNotifications.eNotify_HipsGetMicrophone:
                case KisNotifications.eNotify_HipsSecureConnection:
                case KisNotifications.eNotify_SSFWTracesEnabledInfo:
                case KisNotifications.eNotify_SystemAuditPCLogonSucceeded:
                case KisNotifications.eNotify_SystemAuditPCLogonFailed:
                    return ToastsScope;
                case KisNotifications.eNotify_WebAvStart:
                    if (!(notificationData is WebAvReport webAvStartReport))
                        break;
                    return ToastsScope;
                case KisNotifications.eNotify_IdsNetworkAttack:
                    if (!(notificationData is IdsReport idsReport))
                        break;
                    return ToastsScope;
            }

            return ReportsEventIdScope;
        }

        /// <summary>
        /// Returns the substitution values for the header, or null when the header has no
        /// placeholders. The null result is what makes LocalizeKisBalloonsHeader use plain
        /// Localize.
        /// </summary>
        public static Dictionary<string, string> GetKisHeaderParameters(ReportRecord notificationData)
        {
            var eventId = (KisNotifications)notificationData.EventId;
            switch (eventId)
            {
                case KisNotifications.eNotify_HipsGetWebCam:
                case KisNotifications.eNotify_HipsGetMicrophone:
                case KisNotifications.eNotify_HipsProgram:
                case KisNotifications.eNotify_HipsCalcHash:
                case KisNotifications.eNotify_HipsScanObject:
                case KisNotifications.eNotify_HipsSecureConnection:
                    var hipsReport = Guard.EnsureIsInstanceOfType<HipsReport>(notificationData);

                    // Prefers the application's description and falls back to its name when the
                    // description is null or empty.
                    var applicationName = string.IsNullOrEmpty(hipsReport.Application.Description)
                        ? hipsReport.Application.Name
                        : hipsReport.Application.Description;

                    return new Dictionary<string, string>
                    {
                        { "ApplicationName", applicationName }
                    };

                case KisNotifications.eNotify_WebAvStart:

                    // A record of the wrong type breaks to the null result, so the header is
                    // localized without a FileName value.
                    if (!(notificationData is WebAvReport webAvReport))
                        break;

                    // Uses the scanned object's name, or the detection result's name when the
                    // object name is empty.
                    var fileName = !string.IsNullOrEmpty(webAvReport.Object.Name)
                        ? webAvReport.Object.Name
                        : webAvReport.Result.Name;

                    return new Dictionary<string, string>
                    {
                        { "FileName", fileName }
                    };
            }

            return null;
        }

        /// <summary>
        /// Balloon detail fields. Trace-enabled and logon-failed events get balloon-scoped body
        /// text, and all others use the shared builder.
        /// </summary>
        public static IEnumerable<AdditionalField> GetKisBalloonAdditionalFields(ReportRecord notificationData, INotificationsLocalization notificationsLocalization)
        {
            var eventId = (KisNotifications)notificationData.EventId;
            switch (eventId)
            {
                case KisNotifications.eNotify_SSFWTracesEnabledInfo:
                    // The empty field name carries only the localized body text.
                    return new List<AdditionalField>
                    {
                        FieldFactory("", Localize("TracesEnabled_Body", BalloonsScope))
                    };
                case KisNotifications.eNotify_SystemAuditPCLogonFailed:
                    return new List<AdditionalField>
                    {
                        FieldFactory("", Localize("Balloon_Avz_PrivacyCleaner_LogonFailed_Description", BalloonsScope))
                    };
                default:
                    // notificationsLocalization is passed on because the shared builder needs it
                    // for the Wi-Fi insecure-reason text.
                    return GetKisAdditionalFields(notificationData, notificationsLocalization);
            }
        }

        /// <summary>
        /// Mirrors the balloon version but reads toast-scoped strings. For logon failed it uses the
        /// "Toast_" key instead of the "Balloon_" key.
        /// </summary>
        public static IEnumerable<AdditionalField> GetKisToastAdditionalFields(ReportRecord notificationData, INotificationsLocalization notificationsLocalization)
        {
            var eventId = (KisNotifications)notificationData.EventId;
            switch (eventId)
            {
                case KisNotifications.eNotify_SSFWTracesEnabledInfo:
                    return new List<AdditionalField>
                    {
                        FieldFactory("", Localize("TracesEnabled_Body", ToastsScope))
                    };
                case KisNotifications.eNotify_SystemAuditPCLogonFailed:
                    return new List<AdditionalField>
                    {
                        FieldFactory("", Localize("Toast_Avz_PrivacyCleaner_LogonFailed_Description", ToastsScope))
                    };
                default:
                    return GetKisAdditionalFields(notificationData, notificationsLocalization);
            }
        }

        /// <summary>
        /// Maps device and OS to a single display value. The handheld Apple device types win over
        /// the OS, so DevIPhone with OsType.Android gives IPhone. Any other device type falls
        /// through to the OS switch.
        /// </summary>
        public static BrinenoLoginBalloon.DeviceTypeAndOs ConvertDeviceTypeAndOs(DeviceType deviceType, OsType osType)
        {
            switch (deviceType)
            {
                case DeviceType.DevIPad: return BrinenoLoginBalloon.DeviceTypeAndOs.IPad;
                case DeviceType.DevIPhone: return BrinenoLoginBalloon.DeviceTypeAndOs.IPhone;
                case DeviceType.DevIPod: return BrinenoLoginBalloon.DeviceTypeAndOs.IPod;
                default:
                    {
                        switch (osType)
                        {
                            case OsType.Osx:
                            // Both Osx and Ios map to Mac. An OS value not listed gives Unknown.
                            case OsType.Ios: return BrinenoLoginBalloon.DeviceTypeAndOs.Mac;
                            case OsType.Linux: return BrinenoLoginBalloon.DeviceTypeAndOs.Linux;
                            case OsType.Android: return BrinenoLoginBalloon.DeviceTypeAndOs.Android;
                            case OsType.Windows: return BrinenoLoginBalloon.DeviceTypeAndOs.Windows;
                            default: return BrinenoLoginBalloon.DeviceTypeAndOs.Unknown;
                        }
                    }
            }
        }

        /// <summary>
        /// Shared detail-field builder for both channels. An event without a case, or a soft type
        /// check that fails, ends in an empty sequence at the bottom.
        /// </summary>
        private static IEnumerable<AdditionalField> GetKisAdditionalFields(ReportRecord notificationData, INotificationsLocalization notificationsLocalization)
        {
            var eventId = (KisNotifications)notificationData.EventId;
            switch (eventId)
            {
                #region Drive Health

                case KisNotifications.eNotify_DriveMalfunction:
                    // The drive's Id is shown under the DeviceName label.
                    var driveHealth = Guard.EnsureIsInstanceOfType<DriveHealth>(notificationData);
                        return new List<AdditionalField>
                        {
                            FieldFactory("DeviceName", driveHealth.Id)
                        };

                #endregion

                #region Parental Control

                case KisNotifications.eNotify_PC_BannedContentGraylist:
                    // Returns empty directly. This gives the same result as breaking to the end.
                    if (!(notificationData is DetectObjectInfoReport inappropriateContent))
                        return Enumerable.Empty<AdditionalField>();

                    return new List<AdditionalField>
                        {
                            FieldFactory("RequestedPage", GetUrlPresentationFromObjectDirectory(inappropriateContent))
                        };

                #endregion

                #region Hips access

                case KisNotifications.eNotify_HipsProgram:
                    // A record of the wrong type breaks and yields no fields.
                    if (!(notificationData is HipsReport hipsReport))
                        break;

                    // Two fields: the localized HIPS action and the localized verdict from the
                    // result.
                    return new List<AdditionalField>
                    {
                        AddLocalizedAction(hipsReport.Action),
                        AddLocalizedVerdict(hipsReport.Result.Verdict)
                    };

                #endregion

                #region Suspicious Site Notifications

                case KisNotifications.eNotify_WebAvScriptDetect:
                case KisNotifications.eNotify_WebAvTrafficAlert:
                case KisNotifications.eNotify_WebAvURLDetect:
                case KisNotifications.eNotify_WebAvTrafficDetect:
                    var suspiciousSiteReport = Guard.EnsureIsInstanceOfType<DetectObjectInfoReport>(notificationData);

                    // The "_Malware" suffix selects a different label key, so a malicious site
                    // shows under "RequestedPage_Malware" instead of "RequestedPage".
                    var type = string.Empty;
                    switch (suspiciousSiteReport.Result.Type)
                    {
                        case DetectType.DT_MALICIOUS_SITE:
                        case DetectType.DT_MALWARE_BEHAVIOUR:
                            type = "_Malware";
                            break;
                    }
                    return new List<AdditionalField>
                    {
                        FieldFactory("RequestedPage" + type, GetUrlPresentation(suspiciousSiteReport))
                    };

                #endregion

                #region CryptoFraud Site Notifications

                case KisNotifications.eNotify_SiteCryptofraud_ToSysOwn:
                case KisNotifications.eNotify_SiteCryptofraud_ToProgramOwn:
                case KisNotifications.eNotify_SiteCryptofraud_ToCommon:
                    // The three cryptofraud events differ only in recipient and all show the URL
                    // under one label.
                    var cryptofraudReport = Guard.EnsureIsInstanceOfType<DetectObjectInfoReport>(notificationData);

                    return new List<AdditionalField>
                        {
                            FieldFactory("CryptofraudSite", GetUrlPresentation(cryptofraudReport))
                        };

                #endregion

                #region Suspicious Site Notifications

                case KisNotifications.eNotify_SiteVisit_ToSysOwn:
                case KisNotifications.eNotify_SiteVisit_ToProgramOwn:
                case KisNotifications.eNotify_SiteVisit_ToCommon:
                    // The visit events show the URL under the generic "Site" label.
                    var visitSiteReport = Guard.EnsureIsInstanceOfType<DetectObjectInfoReport>(notificationData);

                    return new List<AdditionalField>
                        {
                            FieldFactory("Site", GetUrlPresentation(visitSiteReport))
                        };

                #endregion

                #region Dangerous Site Notifications

                case KisNotifications.eNotify_WebAvURLDangerous:
                case KisNotifications.eNotify_WebAvURLAlert:
                case KisNotifications.eNotify_WebAvTrafficDangerous:
                case KisNotifications.eNotify_WebAvURLDownloading:

                    var dangerousSiteReport = Guard.EnsureIsInstanceOfType<DetectObjectInfoReport>(notificationData);
                    // The label depends first on the detect type, then on the event. Prohibited
                    // content gives SuspiciousSite, and malware or malicious site gives
                    // MaliciousSite. Any other type gives DangerousSite for the two Dangerous
                    // events and Site otherwise. For example, WebAvURLAlert with another type is
                    // labelled "Site".
                    var siteType = dangerousSiteReport.Result.Type switch
                    {
                        DetectType.DT_PROHIBITED_CONTENT => "SuspiciousSite",
                        DetectType.DT_MALWARE_BEHAVIOUR or DetectType.DT_MALICIOUS_SITE => "MaliciousSite",
                        _ => eventId.In(KisNotifications.eNotify_WebAvURLDangerous, KisNotifications.eNotify_WebAvTrafficDangerous) ? "DangerousSite" : "Site"
                    };

                    // Pairs the labelled URL with the localized decision reason.
                    return new List<AdditionalField>
                        {
                            FieldFactory(siteType, GetUrlPresentation(dangerousSiteReport)),
                            AddLocalizedDecisionReason(dangerousSiteReport.Result.DecisionReason),
                        };

                #endregion

                #region Antivirus

                case KisNotifications.eNotify_WebAvStart:
                    var report = Guard.EnsureArgumentIsInstanceOfType<DetectObjectInfoReport>(notificationData);

                    // Joins the object's directory and name, then shortens the result with
                    // GetTruncatedString at length 50 using TruncatedInfo.Name.
                    var url = LongPath.Combine(report.Object.Directory, report.Object.Name)
                        .GetTruncatedString(50, TruncatedInfo.Name);

                    // Shows the location, the detection name and the decision reason.
                    return new List<AdditionalField>
                    {
                        FieldFactory("Url", url),
                        FieldFactory("Object", report.Result.Name),
                        AddLocalizedDecisionReason(report.Result.DecisionReason),
                    };

                #endregion   
                
                #region Generic Virus notifications

                case KisNotifications.eNotify_AvDefenseReportVirus:
                case KisNotifications.eNotify_AvReportVirus:
                case KisNotifications.eNotify_AvMonitorReportVirus:
                case KisNotifications.eNotify_EarlyAvReportVirus:
                case KisNotifications.eNotify_AvQuarantineReportVirus:
                case KisNotifications.eNotify_OnDemandScanVirusReport:
                case KisNotifications.eNotify_OdsQuickScanVirusReport:
                case KisNotifications.eNotify_AvReportEscalation:
                case KisNotifications.eNotify_AvMonitorBlock:
                case KisNotifications.eNotify_AvMonitorReportDelete:
                case KisNotifications.eNotify_AvDefenseReportMalware:
                case KisNotifications.eNotify_NetAvReportVirus:
                case KisNotifications.eNotify_KsnReportVirus:
                case KisNotifications.eNotify_AvReportDelete:
                case KisNotifications.eNotify_AudsReportUntreated:
                case KisNotifications.eNotify_VdbReportVirus:
                case KisNotifications.eNotify_VdbDefenseReportVirus:
                case KisNotifications.eNotify_VdbDefenseReportMalware:
                case KisNotifications.eNotify_AvReportSuspiciousObject:
                    // All of these virus events share the DetectObjectInfoReport layout and show
                    // the same two fields.
                    var voReport = Guard.EnsureArgumentIsInstanceOfType<DetectObjectInfoReport>(notificationData);

                    return new List<AdditionalField>
                    {
                        FieldFactory("Object", GetObjectPresentation(voReport)),
                        AddLocalizedDecisionReason(voReport.Result.DecisionReason),
                    };

                #endregion

                #region Network Protection Events

                case KisNotifications.eNotify_WifiProtectionPasswordTransfer:
                    // Shows the domain the password was sent to.
                    var wifiProtectionUnsecurePasswordTransferReport = Guard.EnsureIsInstanceOfType<WifiProtectionUnsecurePasswordTransferReport>(notificationData);

                    return new List<AdditionalField>
                    {
                        FieldFactory("Domain", wifiProtectionUnsecurePasswordTransferReport.Domain)
                    };

                case KisNotifications.eNotify_LoginServiceMayBeInsecure:
                case KisNotifications.eNotify_WhiteboxServiceMayBeInsecure:
                case KisNotifications.eNotify_ProductivityServiceMayBeInsecure:
                    var wifiProtectionConnectToNetworkReport =
                        Guard.EnsureIsInstanceOfType<WifiProtectionConnectToNetworkReport>(notificationData);

                    // The insecure reason is text only when HasReason is set; otherwise the field
                    // is empty. The numeric reason passes through int into SecurityFlaw, and the
                    // member name completes the key, so an undefined value would append digits.
                    return new List<AdditionalField>{
                        FieldFactory("Ssid", wifiProtectionConnectToNetworkReport.Ssid),
                        FieldFactory("NetworkInsecureReason", wifiProtectionConnectToNetworkReport.HasReason ? notificationsLocalization.GetLocalizedString($"DescriptionThreatsWiFiInsecure_{(SecurityFlaw)(int)wifiProtectionConnectToNetworkReport.InsecureReason}") : string.Empty)
                    };

                #endregion

                #region AdaptiveScenario

                //Redirection is not blocked due to the current VPN connection
                case KisNotifications.eNotify_SystemAuditAdaptiveScenario:
                    // The Domain field comes from the report's Data.
                    var adaptiveScenarioReport = Guard.EnsureIsInstanceOfType<SystemAuditAdaptiveScenarioReport>(notificationData);

                    var result = new List<AdditionalField> { FieldFactory("Domain", adaptiveScenarioReport.Data) };
                    // The current VPN region is added only when IsRegionAvailable accepts it.
                    // Otherwise only the domain is shown.
                    var isCurrectlyConnected = VpnRegionUtilities.IsRegionAvailable(adaptiveScenarioReport.CurrentRegion);

                    if (isCurrectlyConnected)
                    {
                        // Region names resolve through the "region_" prefix in the Vpn scope.
                        result.Add(FieldFactory("CurrentRegion", LocalizeEnum(adaptiveScenarioReport.CurrentRegion, "region_", "Vpn")));
                    }

                    return result;

                //Redirection is blocked due to the current VPN connection
                case KisNotifications.eNotify_SystemAuditAdaptiveScenarioRedirectionBlocked:
                    var adaptiveScenarioBlockedReport = Guard.EnsureIsInstanceOfType<SystemAuditAdaptiveScenarioRedirectionReport>(notificationData);

                    var blockedResult = new List<AdditionalField> { FieldFactory("Domain", adaptiveScenarioBlockedReport.RedirectionSite) };

                    var isCurrectlyConnectedBlocked = VpnRegionUtilities.IsRegionAvailable(adaptiveScenarioBlockedReport.CurrentRegion);
                    var isPreviouslyConnectedBlocked = VpnRegionUtilities.IsRegionAvailable(adaptiveScenarioBlockedReport.PreviousRegion);

                    // Both regions must be available. If either one is not, neither region is
                    // shown and only the redirection site remains.
                    if (isCurrectlyConnectedBlocked && isPreviouslyConnectedBlocked)
                    {
                        blockedResult.Add(FieldFactory("CurrentRegion", LocalizeEnum(adaptiveScenarioBlockedReport.CurrentRegion, "region_", "Vpn")));
                        blockedResult.Add(FieldFactory("PreviousRegion", LocalizeEnum(adaptiveScenarioBlockedReport.PreviousRegion, "region_", "Vpn")));
                    }

                    return blockedResult;

                //Redirection is matching a blacklist for the current VPN connection
                case KisNotifications.eNotify_SystemAuditAdaptiveScenarioProhibitedLocationDetected:
                    var adaptiveScenarioRedirectionReport = Guard.EnsureIsInstanceOfType<SystemAuditAdaptiveScenarioProhibitedLocationReport>(notificationData);

                    var redirectionResult = new List<AdditionalField> { FieldFactory("Domain", adaptiveScenarioRedirectionReport.Domain) };
                    // This report carries a single Region, shown under the "Region" label when it
                    // is available.
                    var isCurrectlyConnectedRedirection = VpnRegionUtilities.IsRegionAvailable(adaptiveScenarioRedirectionReport.Region);

                    if (isCurrectlyConnectedRedirection)
                    {
                        redirectionResult.Add(FieldFactory("Region", LocalizeEnum(adaptiveScenarioRedirectionReport.Region, "region_", "Vpn")));
                    }

                    return redirectionResult;
                #endregion

                #region KeyPassCloud

                case KisNotifications.eNotify_BrinenoMobile_NewLogin:
                    var brinenoLoginReport = Guard.EnsureIsInstanceOfType<SystemAuditBrinenoLogin>(notificationData);
                    // A DateTime-format converter renders the login time below.
                    var converter = NotificationHelperBase.DateTimeConverterFactory(DateTimeConverterFormat.DateTime);

                    // Native enum values pass through int into the UI enums before localization.
                    // The device and OS pair is collapsed by ConvertDeviceTypeAndOs. The five data
                    // fields pass true as a third argument, and the last field is an unlabelled
                    // description.
                    return new List<AdditionalField>
                    {
                        FieldFactory("BrowserType",
                            LocalizeEnum((BrowserType)(int)brinenoLoginReport.BrowserType, "WebBrowserType_", "Common"),
                            true),
                        FieldFactory("DeviceOrOsType",
                            LocalizeEnum(ConvertDeviceTypeAndOs((DeviceType)(int)brinenoLoginReport.DeviceType, (OsType)(int)brinenoLoginReport.OsType), "DeviceTypeAndOs_", "Balloons"),
                            true),
                        FieldFactory("LoginDateTime", converter.Convert(brinenoLoginReport.LoginDatetime).ProvideConstantStringValue(), true),
                        FieldFactory("CountryName", brinenoLoginReport.CountryName, true),
                        FieldFactory("CityName", brinenoLoginReport.CityName, true),
                        FieldFactory("", Localize("BrinenoLoginDescription", "Balloons"))
                    };
                
                case KisNotifications.eNotify_BrinenoMobile_NewLoginFromOtherProduct:
                    // Shows only the login from the other product.
                    var brinenoLoginFromOtherProductReport = Guard.EnsureIsInstanceOfType<SystemAuditBrinenoLoginFromOtherProduct>(notificationData);
                    return new List<AdditionalField>
                    {
                        FieldFactory("Login", brinenoLoginFromOtherProductReport.Login)
                    };

                #endregion
                
                case KisNotifications.eNotify_IdsNetworkAttack:
                    // This case uses the argument guard with the IdsReportBase type, and blocking
                    // is judged against IdsVerdict rather than DecisionVerdict.
                    var idsReport = Guard.EnsureArgumentIsInstanceOfType<IdsReportBase>(notificationData);

                    //Getting Verdict
                    var isBlocked = (idsReport.Verdict == (UInt32)IdsVerdict.IDS_VERDICT_DENY);

                    // The first item is the ban text only when the report is both banned and
                    // blocked; otherwise it is an empty placeholder, so at least two fields are
                    // always returned. The verdict field is appended only when the attack was not
                    // blocked.
                    return new List<AdditionalField>{
                          idsReport.Banned && isBlocked ? FieldFactory(string.Empty, Localize("Ids_IpBanned", ToastsScope)) : FieldFactory(string.Empty, string.Empty),
                          FieldFactory("Description", idsReport.AttackDescription, true)
                    }.Concat(isBlocked ? new List<AdditionalField>() : new List<AdditionalField> { AddLocalizedVerdict(idsReport.Verdict) });

                case KisNotifications.eNotify_SystemAuditUpdateFailed:
                    // The failure reason resolves through the "UpdateFailReason_" prefix in the
                    // DetailedReportsUpdater scope.
                    var updateFailedReport = Guard.EnsureIsInstanceOfType<SystemAuditUpdateFailed>(notificationData);
                    return new List<AdditionalField>
                    {
                        FieldFactory("", LocalizeEnum(updateFailedReport.Reason, "UpdateFailReason_", "DetailedReportsUpdater"))
                    };

            }

            // Fallback for events with no detail fields and for type checks that broke out of the
            // switch.
            return Enumerable.Empty<AdditionalField>();
        }
    }
}
