/*
 * Turns a numeric kind code into one concrete wrapper object built from a holder and a raw
 * pointer. CreateStructObject is the single entry point. One switch compares kind with fixed uint
 * constants, and on a match it constructs the type tied to that constant from (holder, ptr) and
 * stores it through the ref parameter result. A matched kind returns true whether or not holder
 * was null, while an unmatched kind reaches default and returns false. The method keeps no state
 * of its own, so nothing ties one call to the next.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop;

/// <summary>
/// A non-static class that holds only the static factory method and no fields. Nothing has to be
/// created or set up before CreateStructObject is called, and being internal, the class is visible
/// only inside its own assembly.
/// </summary>
internal class ContructFactory
{
    /// <summary>
    /// Because result is passed by ref, the caller must assign it before the call, and that value
    /// comes back untouched on every path that builds no object. The void* parameter makes the
    /// method unsafe, so callers need an unsafe context too. Trace: kind 1113327850 with a non-null
    /// holder sets result to a new LicenseV2 LicenseInfo and returns true. The same kind with
    /// holder null returns true and leaves result as given. Kind 0 matches no case and returns
    /// false.
    /// </summary>
    public static unsafe bool CreateStructObject(IStructHolder? holder, void* ptr, uint kind, ref EkaStruct result)
    {
        // Exclude context variable 'holder' from analysis due to below calls
        // always expect this argument to be non-null
#pragma warning disable CS8604
        switch (kind)
        {
            // Each case repeats one shape: compare kind with a constant, build the matching type
            // from holder and ptr only if holder is non-null, then return true. Kind 2215733730
            // selects VpnKnownProblemsRequestParams. Like every constant here, it must lie within
            // uint's range of 0 to 4294967295, because kind is a uint.
            case 2215733730u:
                // The null test guards only the constructor call. With holder null, no object is
                // built and result is not written, yet control still reaches the return true
                // below, so the caller sees success with its old result value.
                if (holder != null)
                    result = new Eka.VpnClient.VpnKnownProblemsRequestParams(holder, ptr);
                // True here means the kind is known, not that result holds a fresh object. A
                // caller that needs the new object must also know that holder was non-null,
                // because the return value does not tell the two apart.
                return true;
            // Case order has no effect on which type is chosen. C# refuses duplicate case labels
            // at compile time, so each constant maps to exactly one type wherever it sits. The
            // list is not sorted: 1113327850 here comes before 484235292 below.
            case 1113327850u:
                // Three different LicenseInfo types are reachable: this one under
                // VpnClient.LicenseV2 for kind 1113327850, the one directly under VpnClient for
                // kind 3245686980, and the one under Ucp.Licensing.CommercialLicenses for kind
                // 2924440269. Only the full namespace in each case keeps them apart.
                if (holder != null)
                    result = new Eka.VpnClient.LicenseV2.LicenseInfo(holder, ptr);
                return true;
            // Kind 484235292 builds AppCore.TaskManager.TaskTimestamps. Every type constructed in
            // this switch must convert implicitly to EkaStruct, or the assignment to the ref
            // parameter result would not compile.
            case 484235292u:
                if (holder != null)
                    result = new Eka.AppCore.TaskManager.TaskTimestamps(holder, ptr);
                return true;
            // Kind 170291674 builds ScheduleInfo under ProductPlatform.Bl. Here, as in every case,
            // ptr goes to the constructor unread and unchecked. This method never dereferences or
            // tests it, so any requirement on what ptr points to is kept by the constructed type.
            case 170291674u:
                if (holder != null)
                    result = new Eka.ProductPlatform.Bl.ScheduleInfo(holder, ptr);
                return true;
            // Kind 89246475 builds Ucp.AuthFactorParams. Matching is exact equality on the whole
            // uint, so a neighbouring value such as 89246476 matches no case and ends in default
            // with false.
            case 89246475u:
                if (holder != null)
                    result = new Eka.Ucp.AuthFactorParams(holder, ptr);
                return true;
            // Kind 68700534 builds Bl.Sso.UisIssueResponse. Its error counterpart,
            // Bl.Sso.UisIssueResponseError, has its own kind, 2060166753, and neither type is
            // reachable through the other's constant.
            case 68700534u:
                if (holder != null)
                    result = new Eka.Bl.Sso.UisIssueResponse(holder, ptr);
                return true;
            // Kind 19819212 is the smallest constant in the switch, so every kind from 0 up to
            // 19819211 goes straight to default. It builds LocaleInfo from Ucp.RegionList, whose
            // sibling Region is reached by kind 113015667.
            case 19819212u:
                if (holder != null)
                    result = new Eka.Ucp.RegionList.LocaleInfo(holder, ptr);
                return true;
            // Kind 39817293 builds the singular Bl.NotificationSetting. Bl.NotificationSettings
            // (kind 325168566) and Ksde.NotificationSettings (kind 641045980) are separate types,
            // so a new case with a similar name must be checked against both its spelling and its
            // namespace.
            case 39817293u:
                if (holder != null)
                    result = new Eka.Bl.NotificationSetting(holder, ptr);
                return true;
            // Kind 42660891 builds Ucp.Licensing.LicenseLimitations. The separate
            // CommercialLicenseLimitations in the same namespace needs kind 2324700852 instead.
            case 42660891u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.LicenseLimitations(holder, ptr);
                return true;
            // Kind 67074859 is the first of many cases that build types from
            // ProtectionStatistics.FeatureUsage. They all follow the same null-guarded shape and
            // are spread across the switch rather than grouped, since case order does not matter.
            case 67074859u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.FeatureStatusData(holder, ptr);
                return true;
            // Kind 71881649 builds VpnClient.ReconnectAttemptInformation. If the constructor
            // throws, control leaves the method before return true, and result keeps its earlier
            // value because the assignment happens only after construction finishes.
            case 71881649u:
                if (holder != null)
                    result = new Eka.VpnClient.ReconnectAttemptInformation(holder, ptr);
                return true;
            // Kind 75215075 builds Ksde.UnsecureWifiDetectedButDailyLimitReachedEventData, one of
            // several Ksde event data types. Each has its own constant; for example,
            // DailyLimitResetEventData uses 1713035285.
            case 75215075u:
                if (holder != null)
                    result = new Eka.Ksde.UnsecureWifiDetectedButDailyLimitReachedEventData(holder, ptr);
                return true;
            // Kind 76695822 builds Acquisition under Garratra.AcquisitionOffer.V2.ProductCat. The
            // root namespace differs between related cases: Product (kind 2863031468) sits under
            // Ksde.AcquisitionOffer.V2.ProductCat, and Offer (kind 707534849) under
            // Bl.AcquisitionOffer.V2.
            case 76695822u:
                if (holder != null)
                    result = new Eka.Garratra.AcquisitionOffer.V2.ProductCat.Acquisition(holder, ptr);
                return true;
            case 77033692u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.WhatsNewOperationsData(holder, ptr);
                return true;
            // Kind 91748340 builds OnDemandTaskConfigOptional, and kind 371223002 builds the
            // distinct OnDemandTaskConfig. Both live in AppCore.Facade, so only the suffix
            // separates them.
            case 91748340u:
                if (holder != null)
                    result = new Eka.AppCore.Facade.OnDemandTaskConfigOptional(holder, ptr);
                return true;
            case 106125200u:
                if (holder != null)
                    result = new Eka.Bl.NotificationCenter.SwitchedKSNSegmentData(holder, ptr);
                return true;
            // Kind 108017544 builds Ksde.NetworkSettings. The next constant, 109774331, builds
            // AppCore.Facade.MonitoringTaskConfig, which shows that nearby values say nothing
            // about which area a type comes from.
            case 108017544u:
                if (holder != null)
                    result = new Eka.Ksde.NetworkSettings(holder, ptr);
                return true;
            case 109774331u:
                if (holder != null)
                    result = new Eka.AppCore.Facade.MonitoringTaskConfig(holder, ptr);
                return true;
            case 113015667u:
                if (holder != null)
                    result = new Eka.Ucp.RegionList.Region(holder, ptr);
                return true;
            // Kind 126609726 builds Ucp.Licensing.DaldarioAvailabilityResult. Names ending in
            // Result recur under many namespaces, so each case has to be read by its full path
            // rather than its last segment.
            case 126609726u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.DaldarioAvailabilityResult(holder, ptr);
                return true;
            case 142653929u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.MarketplaceMessageBoxShownData(holder, ptr);
                return true;
            // Kind 168860157 builds UserLicenseSignedBindingParams. The same area has
            // UserLicenseSignedBindingResult for kind 2528400925, plus the nested
            // UserLicenseSignedBinding.RequestData and RequestResult for kinds 1602405672 and
            // 3478990901.
            case 168860157u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.UserLicenseSignedBindingParams(holder, ptr);
                return true;
            case 185268440u:
                if (holder != null)
                    result = new Eka.Ksde.VpnEstablishedOnInsecureWiFiEventData(holder, ptr);
                return true;
            // Kind 185880467 builds VpnClient.ConnectionInfo. Ksde.ConnectionInfo is a different
            // type, selected by kind 940542296.
            case 185880467u:
                if (holder != null)
                    result = new Eka.VpnClient.ConnectionInfo(holder, ptr);
                return true;
            // Kinds 197825195 and 197891071 differ by only 65876, yet they build unrelated types:
            // the SharingLicense token-data params here and Bl.Wireless.WirelessNetworkInfo below.
            // A wrong digit in a new constant can therefore select another type, or none.
            case 197825195u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SharingLicense.GetShareLicenseTokenDataParams(holder, ptr);
                return true;
            case 197891071u:
                if (holder != null)
                    result = new Eka.Bl.Wireless.WirelessNetworkInfo(holder, ptr);
                return true;
            // Kind 199009996 builds Ksn.Stat.Vpn.SettingsChanges. The same namespace also supplies
            // AdaptiveAction, UrlAction and WiFiAction through kinds 1938741458, 2463676127 and
            // 4147354827.
            case 199009996u:
                if (holder != null)
                    result = new Eka.Ksn.Stat.Vpn.SettingsChanges(holder, ptr);
                return true;
            // Kind 210145914 builds Ksde.AdaptiveAction, a different type from the
            // Ksn.Stat.Vpn.AdaptiveAction reached through kind 1938741458.
            case 210145914u:
                if (holder != null)
                    result = new Eka.Ksde.AdaptiveAction(holder, ptr);
                return true;
            case 223854178u:
                if (holder != null)
                    result = new Eka.Ksde.ApplicationSettings(holder, ptr);
                return true;
            // Kind 274668224 builds ProductPlatform.ProxyCredentialsResponse. ProxyCredentials in
            // the same namespace uses kind 4273781710, and Bl.ProxySettings uses 2436285714.
            case 274668224u:
                if (holder != null)
                    result = new Eka.ProductPlatform.ProxyCredentialsResponse(holder, ptr);
                return true;
            case 277782627u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.UiStatisticsDataWithScenario(holder, ptr);
                return true;
            case 283915341u:
                if (holder != null)
                    result = new Eka.Ksde.VpnReconnectingStartedEventData(holder, ptr);
                return true;
            // Kind 300504373 builds ServiceManager.ComponentDescriptor, whose sibling
            // ServiceDescriptor is reached by kind 2732597299.
            case 300504373u:
                if (holder != null)
                    result = new Eka.AppCore.ServiceManager.ComponentDescriptor(holder, ptr);
                return true;
            case 325168566u:
                if (holder != null)
                    result = new Eka.Bl.NotificationSettings(holder, ptr);
                return true;
            // Kind 371223002 builds AppCore.Facade.OnDemandTaskConfig. The Optional variant has
            // its own case at kind 91748340.
            case 371223002u:
                if (holder != null)
                    result = new Eka.AppCore.Facade.OnDemandTaskConfig(holder, ptr);
                return true;
            // Kind 402365053 builds AppCore.TaskManager.Credentials, and kind 1314828133 builds
            // the unrelated Ucp.Credentials.
            case 402365053u:
                if (holder != null)
                    result = new Eka.AppCore.TaskManager.Credentials(holder, ptr);
                return true;
            case 441347290u:
                if (holder != null)
                    result = new Eka.Garratra.AcquisitionOffer.V2.ProductCat.ProductCatalog(holder, ptr);
                return true;
            case 442514475u:
                if (holder != null)
                    result = new Eka.Ucp.GetUisDiscoveryExternalIdentityProvidersParams(holder, ptr);
                return true;
            case 463079267u:
                if (holder != null)
                    result = new Eka.Ucp.Facade.ReregisterParams(holder, ptr);
                return true;
            case 548028086u:
                if (holder != null)
                    result = new Eka.Ksde.RenewalExpiredLicenseRequest(holder, ptr);
                return true;
            case 571204504u:
                if (holder != null)
                    result = new Eka.Garratra.AcquisitionOffer.V2.ProductCat.Term(holder, ptr);
                return true;
            case 638662465u:
                if (holder != null)
                    result = new Eka.ProductPlatform.Ipm.MessageBoxSettings(holder, ptr);
                return true;
            case 641045980u:
                if (holder != null)
                    result = new Eka.Ksde.NotificationSettings(holder, ptr);
                return true;
            case 646322735u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.CommercialLicenseInfo(holder, ptr);
                return true;
            // Kind 648517699 builds SharingLicense.ErrorInfo. AppCore.TaskManager.Task.ErrorInfo
            // is a separate type, for kind 2789594294.
            case 648517699u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SharingLicense.ErrorInfo(holder, ptr);
                return true;
            // Kind 651972484 builds Qrcode.RegistrationQrCodeRequestResult. Its error pair,
            // RegistrationQrCodeRequestError, uses kind 1593561433.
            case 651972484u:
                if (holder != null)
                    result = new Eka.Ucp.Qrcode.RegistrationQrCodeRequestResult(holder, ptr);
                return true;
            // Kind 688486702 builds Ksde.VpnProviderRegionalSettings. Other VpnProvider types use
            // their own kinds: Settings 696676676, Mode 1662858795, ForcedSwitchInfo 756690453 and
            // ForcedSwitchRequest 3973388983.
            case 688486702u:
                if (holder != null)
                    result = new Eka.Ksde.VpnProviderRegionalSettings(holder, ptr);
                return true;
            case 691476132u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.SaasPromoAlertShownData(holder, ptr);
                return true;
            case 693628349u:
                if (holder != null)
                    result = new Eka.ProductPlatform.BalloonUIState(holder, ptr);
                return true;
            case 696676676u:
                if (holder != null)
                    result = new Eka.Ksde.VpnProviderSettings(holder, ptr);
                return true;
            // Kind 707534849 builds Bl.AcquisitionOffer.V2.Offer. Its relatives OfferOption,
            // Price, DisplayRules and OfferBatch come from kinds 2290690711, 3375531494,
            // 3558291613 and 4205086962.
            case 707534849u:
                if (holder != null)
                    result = new Eka.Bl.AcquisitionOffer.V2.Offer(holder, ptr);
                return true;
            case 711684404u:
                if (holder != null)
                    result = new Eka.Licensing.Agreements.Agreement(holder, ptr);
                return true;
            case 711907958u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.ProductWindowShownData(holder, ptr);
                return true;
            // Kind 743030920 builds Ucp.ExternalIdentityProvider2, while plain
            // Ucp.ExternalIdentityProvider belongs to kind 2671014826. Swapping the two constants
            // would build the other type without any error here.
            case 743030920u:
                if (holder != null)
                    result = new Eka.Ucp.ExternalIdentityProvider2(holder, ptr);
                return true;
            case 752655561u:
                if (holder != null)
                    result = new Eka.Ksde.InternetTrafficSuspendedEventData(holder, ptr);
                return true;
            case 756690453u:
                if (holder != null)
                    result = new Eka.Ksde.VpnProviderForcedSwitchInfo(holder, ptr);
                return true;
            case 816004141u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.ProductWindowShownDataWithTrackingId(holder, ptr);
                return true;
            case 826275799u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.AdaptiveOnDoubleVpnStatisticsData(holder, ptr);
                return true;
            case 831452272u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SharingLicense.SubaccountCreateResponse(holder, ptr);
                return true;
            case 839684530u:
                if (holder != null)
                    result = new Eka.Ucp.Facade.LocalizedProductNameInfo(holder, ptr);
                return true;
            // Kind 843984556 comes before kind 842029409 even though it is larger. The switch
            // compares by value, not by position, so this order changes nothing.
            case 843984556u:
                if (holder != null)
                    result = new Eka.Bl.UcpConnectionFailedNotification(holder, ptr);
                return true;
            // Kind 842029409 builds ProductPlatform.NotificationUIState. BalloonUIState in the
            // same namespace comes from kind 693628349.
            case 842029409u:
                if (holder != null)
                    result = new Eka.ProductPlatform.NotificationUIState(holder, ptr);
                return true;
            case 849027630u:
                if (holder != null)
                    result = new Eka.ProductPlatform.AgreementFilter(holder, ptr);
                return true;
            // Kind 940542296 builds Ksde.ConnectionInfo, the counterpart of the VpnClient type
            // with the same short name.
            case 940542296u:
                if (holder != null)
                    result = new Eka.Ksde.ConnectionInfo(holder, ptr);
                return true;
            case 970420648u:
                if (holder != null)
                    result = new Eka.Ksde.DeviceLimitReachedRequest(holder, ptr);
                return true;
            case 981953284u:
                if (holder != null)
                    result = new Eka.Bl.NotificationCenter.NetworkWeakSettingsData(holder, ptr);
                return true;
            // Kind 1014144344 builds Ipm.CustomizableItem. Other Ipm types such as
            // MessageBoxSettings, GenericNewsItem, RepeatableItem and the Balloons types
            // UnreadNewsBalloon and UnreadSingleNewsItemBalloon each have separate constants.
            case 1014144344u:
                if (holder != null)
                    result = new Eka.ProductPlatform.Ipm.CustomizableItem(holder, ptr);
                return true;
            case 1043575841u:
                if (holder != null)
                    result = new Eka.Ucp.NextRetryParams(holder, ptr);
                return true;
            case 1045040035u:
                if (holder != null)
                    result = new Eka.ProductPlatform.Ipm.IpmUserPersistentSettings(holder, ptr);
                return true;
            case 1071165668u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.UiStatisticsIpmDataWithTrackingId(holder, ptr);
                return true;
            case 1075982728u:
                if (holder != null)
                    result = new Eka.Ucp.SessionParams(holder, ptr);
                return true;
            // Kind 1088050382 builds Ksde.UnlinkFromBrinenoAccountEventData. Inside the guard,
            // holder is known to be non-null, which is what the constructor call relies on.
            case 1088050382u:
                if (holder != null)
                    result = new Eka.Ksde.UnlinkFromBrinenoAccountEventData(holder, ptr);
                return true;
            case 1095354211u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SharingLicense.ShareLicenseTokenResponse(holder, ptr);
                return true;
            case 1096740489u:
                if (holder != null)
                    result = new Eka.Ksde.RenewalExpiredGraceLicenseRequest(holder, ptr);
                return true;
            case 1125617837u:
                if (holder != null)
                    result = new Eka.Garratra.AcquisitionOffer.V2.ProductCat.ProductRegistry(holder, ptr);
                return true;
            case 1143531252u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SharingLicense.SubaccountCreateParams(holder, ptr);
                return true;
            case 1177454757u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.VpnStatementEventData(holder, ptr);
                return true;
            // Kind 1182905511 builds DeanonymizeUser.RequestError. That namespace has four types
            // here: RequestError, RequestResult (2093083386), RequestData (4032716342) and
            // RequestData2 (3583997386).
            case 1182905511u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.DeanonymizeUser.RequestError(holder, ptr);
                return true;
            case 1190809999u:
                if (holder != null)
                    result = new Eka.Ucp.AccountCreationParameters(holder, ptr);
                return true;
            case 1199544512u:
                if (holder != null)
                    result = new Eka.Ksde.WiFiNetworkGeneralSettings(holder, ptr);
                return true;
            case 1220338148u:
                if (holder != null)
                    result = new Eka.ProductPlatform.ErrorReporting.ReportFile(holder, ptr);
                return true;
            case 1234789544u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.ShowCustomizedButtonData(holder, ptr);
                return true;
            // Kinds 1242294040 and 1242307906 sit 13866 apart, yet they build unrelated types:
            // SupportTools.SessionConfig and Bl.Balloons.KsdeNewDeviceConnected.
            case 1242294040u:
                if (holder != null)
                    result = new Eka.ProductPlatform.SupportTools.SessionConfig(holder, ptr);
                return true;
            case 1242307906u:
                if (holder != null)
                    result = new Eka.Bl.Balloons.KsdeNewDeviceConnected(holder, ptr);
                return true;
            case 1245678872u:
                if (holder != null)
                    result = new Eka.Ucp.AccountCheckResult(holder, ptr);
                return true;
            case 1252396779u:
                if (holder != null)
                    result = new Eka.ProductPlatform.SupportTools.HelpUrlParam(holder, ptr);
                return true;
            // Kind 1287346195 builds SaasLicenses.SaasLicenseInfo. SaasLicenses.RequestResult uses
            // kind 1528541419, and the unnested Ucp.Licensing.SaasInfo uses 2864652060.
            case 1287346195u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SaasLicenses.SaasLicenseInfo(holder, ptr);
                return true;
            case 1297416194u:
                if (holder != null)
                    result = new Eka.Ucp.CaptchaErrorParams(holder, ptr);
                return true;
            case 1314828133u:
                if (holder != null)
                    result = new Eka.Ucp.Credentials(holder, ptr);
                return true;
            case 1318369593u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.AddLicenseByActivationCode.RequestData(holder, ptr);
                return true;
            // Kind 1355965885 builds TrialAvailability.RequestResult. Nine cases build a type
            // named exactly RequestResult, each in a different namespace, so searching by short
            // name finds several constants.
            case 1355965885u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.TrialAvailability.RequestResult(holder, ptr);
                return true;
            case 1359308086u:
                if (holder != null)
                    result = new Eka.AppCore.Facade.TaskStartupConfig(holder, ptr);
                return true;
            case 1380152197u:
                if (holder != null)
                    result = new Eka.VpnClient.LicenseV2.TrialModeInfo(holder, ptr);
                return true;
            // Kind 1416372818 builds Ksde.LocationInfo. VpnClient.LocationInfo (2269105306) and
            // VpnClient.LocationInfoForProtocol (2658828555) are distinct types.
            case 1416372818u:
                if (holder != null)
                    result = new Eka.Ksde.LocationInfo(holder, ptr);
                return true;
            case 1421492953u:
                if (holder != null)
                    result = new Eka.Ucp.CredentialsErrorParams(holder, ptr);
                return true;
            case 1459312860u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.VpnTutorialEventData(holder, ptr);
                return true;
            case 1479550626u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.CommercialLicenseResult(holder, ptr);
                return true;
            case 1510924173u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.TrialLicense.RequestResult(holder, ptr);
                return true;
            case 1520559980u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.GetLicenseByActivationCodeResult(holder, ptr);
                return true;
            case 1525115452u:
                if (holder != null)
                    result = new Eka.Ucp.Facade.UnregisterOptions(holder, ptr);
                return true;
            // Kind 1527951570 builds Ucp.Licensing.LicenseObjectInfo. A type with the same short
            // name under VpnClient.LicenseV2 is built for kind 1567875578.
            case 1527951570u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.LicenseObjectInfo(holder, ptr);
                return true;
            // Kind 1593561433 appears before the smaller 1528541419. As with the other unsorted
            // pairs, lookup is by value, so a new case behaves the same wherever it is inserted.
            case 1593561433u:
                if (holder != null)
                    result = new Eka.Ucp.Qrcode.RegistrationQrCodeRequestError(holder, ptr);
                return true;
            case 1528541419u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SaasLicenses.RequestResult(holder, ptr);
                return true;
            case 1552428929u:
                if (holder != null)
                    result = new Eka.Bl.Wireless.WirelessNetworkDescriptor(holder, ptr);
                return true;
            case 1567607906u:
                if (holder != null)
                    result = new Eka.Ksde.VpnEstablishedOnUserDefinedWiFiEventData(holder, ptr);
                return true;
            case 1567875578u:
                if (holder != null)
                    result = new Eka.VpnClient.LicenseV2.LicenseObjectInfo(holder, ptr);
                return true;
            case 1594633536u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.AlertShownData(holder, ptr);
                return true;
            case 1595361531u:
                if (holder != null)
                    result = new Eka.Ksde.SplitTunnelingSettings(holder, ptr);
                return true;
            case 1602405672u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.UserLicenseSignedBinding.RequestData(holder, ptr);
                return true;
            case 1618256002u:
                if (holder != null)
                    result = new Eka.ProductPlatform.AgreementIdAcceptance(holder, ptr);
                return true;
            // Kind 1680823711 builds Ucp.Licensing.TrialLicenseResult and comes before the smaller
            // 1635393937. The nested TrialLicense.RequestResult and RequestData are separate
            // types, for kinds 1510924173 and 2571774953.
            case 1680823711u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.TrialLicenseResult(holder, ptr);
                return true;
            case 1635393937u:
                if (holder != null)
                    result = new Eka.AppCore.SettingsManager.PolicyAttributes(holder, ptr);
                return true;
            case 1647336825u:
                if (holder != null)
                    result = new Eka.Bl.BrinenoLoginFromOtherProductBalloonData(holder, ptr);
                return true;
            case 1662858795u:
                if (holder != null)
                    result = new Eka.Ksde.VpnProviderMode(holder, ptr);
                return true;
            // Kind 1673854424 builds Licensing.Agreements.AgreementWithVersion, while plain
            // Agreement uses kind 711684404. AcceptanceFact and AcceptanceFactInfo from the same
            // namespace use 3650116763 and 3927101298.
            case 1673854424u:
                if (holder != null)
                    result = new Eka.Licensing.Agreements.AgreementWithVersion(holder, ptr);
                return true;
            case 1685929450u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.WindowElementActionData(holder, ptr);
                return true;
            case 1688919001u:
                if (holder != null)
                    result = new Eka.Ucp.UserAuthentication(holder, ptr);
                return true;
            case 1691017861u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.SaasPromoAlertTutorialShownData(holder, ptr);
                return true;
            case 1691899448u:
                if (holder != null)
                    result = new Eka.Ksde.SettingsLocation(holder, ptr);
                return true;
            case 1713035285u:
                if (holder != null)
                    result = new Eka.Ksde.DailyLimitResetEventData(holder, ptr);
                return true;
            case 1773154579u:
                if (holder != null)
                    result = new Eka.Ksde.RenewalExpirationLicenseRequest(holder, ptr);
                return true;
            case 1794450392u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.FreeLicense.RequestResult(holder, ptr);
                return true;
            case 1796780722u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.TrialAvailabilityInfo(holder, ptr);
                return true;
            // Kind 1807414343 builds FeatureUsage.UiStatisticsData and comes before the smaller
            // 1798775920. Its variants WithScenario, WithId, WithTrackingId, IpmData and
            // IpmDataWithTrackingId each have their own constant elsewhere in the switch.
            case 1807414343u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.UiStatisticsData(holder, ptr);
                return true;
            case 1798775920u:
                if (holder != null)
                    result = new Eka.Ui.Tray.SerializableSubMenuContent(holder, ptr);
                return true;
            case 1843733632u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.AddLicenseByActivationCodeResult(holder, ptr);
                return true;
            case 1847939401u:
                if (holder != null)
                    result = new Eka.ProductPlatform.Ipm.Balloons.UnreadNewsBalloon(holder, ptr);
                return true;
            case 1868657111u:
                if (holder != null)
                    result = new Eka.ProductPlatform.AgreementInfo(holder, ptr);
                return true;
            case 1905640762u:
                if (holder != null)
                    result = new Eka.Ucp.AuthFactorChangedResult(holder, ptr);
                return true;
            case 1938741458u:
                if (holder != null)
                    result = new Eka.Ksn.Stat.Vpn.AdaptiveAction(holder, ptr);
                return true;
            case 1973324565u:
                if (holder != null)
                    result = new Eka.VpnClient.LicenseV2.CommercialModeInfo(holder, ptr);
                return true;
            case 1985546970u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SharingLicense.ShareLicenseTokenDataResponse(holder, ptr);
                return true;
            // Kind 2015639165 builds BlTestFacade.WifiNetwork. Other wireless-related types sit
            // under Bl.Wireless, Bl, Ksde and WifiProtection, each reached only by its own kind.
            case 2015639165u:
                if (holder != null)
                    result = new Eka.BlTestFacade.WifiNetwork(holder, ptr);
                return true;
            case 2036949541u:
                if (holder != null)
                    result = new Eka.Ksde.VpnProtectionDisabledEventData(holder, ptr);
                return true;
            case 2060166753u:
                if (holder != null)
                    result = new Eka.Bl.Sso.UisIssueResponseError(holder, ptr);
                return true;
            case 2088009495u:
                if (holder != null)
                    result = new Eka.AppCore.SettingsManager.MandatoryFields(holder, ptr);
                return true;
            case 2093083386u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.DeanonymizeUser.RequestResult(holder, ptr);
                return true;
            case 2093899075u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.MarketplaceMessageBoxActionData(holder, ptr);
                return true;
            case 2117453246u:
                if (holder != null)
                    result = new Eka.Ksde.ProposalPaidVpnConnectionRequest(holder, ptr);
                return true;
            case 2128235654u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.PremiumServicesContactsRequestParams(holder, ptr);
                return true;
            // Kind 2162799675 builds UiStatisticsDataWithTrackingId. It and
            // UiStatisticsIpmDataWithTrackingId (1071165668) differ only by Ipm in the name, so a
            // copied case must have its type and its constant changed together.
            case 2162799675u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.UiStatisticsDataWithTrackingId(holder, ptr);
                return true;
            case 2182617641u:
                if (holder != null)
                    result = new Eka.Ksde.InsecureNetworksRules(holder, ptr);
                return true;
            case 2198595709u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.ToastActionData(holder, ptr);
                return true;
            case 2202409218u:
                if (holder != null)
                    result = new Eka.Ucp.SecretCodeParams(holder, ptr);
                return true;
            // Kind 2214825157 builds Bl.Balloons.TracesWarningBalloon. The other Bl.Balloons cases
            // use 1242307906 and 2362296587, so the namespace gives no hint of the constant.
            case 2214825157u:
                if (holder != null)
                    result = new Eka.Bl.Balloons.TracesWarningBalloon(holder, ptr);
                return true;
            case 2269105306u:
                if (holder != null)
                    result = new Eka.VpnClient.LocationInfo(holder, ptr);
                return true;
            case 2290690711u:
                if (holder != null)
                    result = new Eka.Bl.AcquisitionOffer.V2.OfferOption(holder, ptr);
                return true;
            case 2300255441u:
                if (holder != null)
                    result = new Eka.Bl.UiStatisticsMapItem(holder, ptr);
                return true;
            case 2324700852u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.CommercialLicenseLimitations(holder, ptr);
                return true;
            case 2326409795u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.MarketplaceOfferData(holder, ptr);
                return true;
            case 2344259315u:
                if (holder != null)
                    result = new Eka.Ksde.InterproductFacade.KisLicenseInfo(holder, ptr);
                return true;
            case 2361536457u:
                if (holder != null)
                    result = new Eka.Garratra.VpnProviderFreeModeRevocationInfo(holder, ptr);
                return true;
            case 2362296587u:
                if (holder != null)
                    result = new Eka.Bl.Balloons.KsdeConnectedToBrinenoBalloon(holder, ptr);
                return true;
            case 2407732910u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.CommercialLicenses.RequestData(holder, ptr);
                return true;
            // Kind 2436285714 builds Bl.ProxySettings. Like every other matched kind, it passes
            // holder and ptr in the same order, holder first, which is the constructor shape all
            // these types share here.
            case 2436285714u:
                if (holder != null)
                    result = new Eka.Bl.ProxySettings(holder, ptr);
                return true;
            case 2463676127u:
                if (holder != null)
                    result = new Eka.Ksn.Stat.Vpn.UrlAction(holder, ptr);
                return true;
            case 2475842142u:
                if (holder != null)
                    result = new Eka.Ucp.RestClient.RepeatInfo(holder, ptr);
                return true;
            case 2487521691u:
                if (holder != null)
                    result = new Eka.AppCore.Facade.ServicePolicy(holder, ptr);
                return true;
            case 2495177365u:
                if (holder != null)
                    result = new Eka.ProductPlatform.Ipm.GenericNewsItem(holder, ptr);
                return true;
            case 2500666334u:
                if (holder != null)
                    result = new Eka.Bl.Wireless.WirelessNetworkReputation(holder, ptr);
                return true;
            case 2515487780u:
                if (holder != null)
                    result = new Eka.Bl.AskNetworkWeakSettingsRequest(holder, ptr);
                return true;
            case 2517357696u:
                if (holder != null)
                    result = new Eka.ProductPlatform.Ipm.WindowDisplaySettings(holder, ptr);
                return true;
            case 2528400925u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.UserLicenseSignedBindingResult(holder, ptr);
                return true;
            case 2537549194u:
                if (holder != null)
                    result = new Eka.WifiProtection.ConnectToNetworkEvent(holder, ptr);
                return true;
            case 2539138688u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.LicenseActivationCode.RequestResult(holder, ptr);
                return true;
            case 2559191479u:
                if (holder != null)
                    result = new Eka.Ksde.DeviceDetachedFromLicenseRequest(holder, ptr);
                return true;
            case 2571774953u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.TrialLicense.RequestData(holder, ptr);
                return true;
            case 2594086684u:
                if (holder != null)
                    result = new Eka.Ucp.CaptchaServiceWithSettings(holder, ptr);
                return true;
            case 2599864895u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.FreeLicenseResult(holder, ptr);
                return true;
            case 2608334334u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.AdaptiveOnOptimalVpnStatisticsData(holder, ptr);
                return true;
            case 2632148375u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.OptimalVpnStatisticsData(holder, ptr);
                return true;
            case 2654796709u:
                if (holder != null)
                    result = new Eka.Bl.UcpFacadeSettings(holder, ptr);
                return true;
            case 2658504715u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.FreeLicense.RequestData(holder, ptr);
                return true;
            case 2658828555u:
                if (holder != null)
                    result = new Eka.VpnClient.LocationInfoForProtocol(holder, ptr);
                return true;
            case 2671014826u:
                if (holder != null)
                    result = new Eka.Ucp.ExternalIdentityProvider(holder, ptr);
                return true;
            case 2682632227u:
                if (holder != null)
                    result = new Eka.Bl.WiFiProtectionState(holder, ptr);
                return true;
            case 2730948091u:
                if (holder != null)
                    result = new Eka.Ksde.ConnectionSettings(holder, ptr);
                return true;
            case 2732597299u:
                if (holder != null)
                    result = new Eka.AppCore.ServiceManager.ServiceDescriptor(holder, ptr);
                return true;
            // Kind 2741402915 builds PremiumServicesContact2, separate from PremiumServicesContact
            // at 3575064438. Likewise, PremiumServicesContactsResult and
            // PremiumServicesContactsResult2 use 3014894312 and 3031918565.
            case 2741402915u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.PremiumServicesContact2(holder, ptr);
                return true;
            case 2747117929u:
                if (holder != null)
                    result = new Eka.Bl.ApplicationInfo(holder, ptr);
                return true;
            case 2749853760u:
                if (holder != null)
                    result = new Eka.Bl.UiStatisticsInfo(holder, ptr);
                return true;
            case 2752598758u:
                if (holder != null)
                    result = new Eka.Ksde.BlockedLicenseRequest(holder, ptr);
                return true;
            case 2755189851u:
                if (holder != null)
                    result = new Eka.AppCore.TaskManager.TaskDescriptor(holder, ptr);
                return true;
            case 2773718341u:
                if (holder != null)
                    result = new Eka.Ksde.UserSurveyData(holder, ptr);
                return true;
            case 2789594294u:
                if (holder != null)
                    result = new Eka.AppCore.TaskManager.Task.ErrorInfo(holder, ptr);
                return true;
            case 2804815313u:
                if (holder != null)
                    result = new Eka.Ksde.CannotEstablishVpnConnectionEventData(holder, ptr);
                return true;
            case 2811307517u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.BalloonIpmActionData(holder, ptr);
                return true;
            case 2813450279u:
                if (holder != null)
                    result = new Eka.Bl.SsoProviderOption(holder, ptr);
                return true;
            case 2850030664u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.MessageBoxShownData(holder, ptr);
                return true;
            case 2863031468u:
                if (holder != null)
                    result = new Eka.Ksde.AcquisitionOffer.V2.ProductCat.Product(holder, ptr);
                return true;
            case 2864652060u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SaasInfo(holder, ptr);
                return true;
            // Kind 2887895038 builds Ucp.Licensing.FreeLicenseRequestData, which is not the same
            // type as FreeLicense.RequestData under kind 2658504715. FreeLicense.RequestResult
            // (1794450392) and FreeLicenseResult (2599864895) are also distinct.
            case 2887895038u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.FreeLicenseRequestData(holder, ptr);
                return true;
            case 2909492679u:
                if (holder != null)
                    result = new Eka.ProductPlatform.Ksn.UiStatistics.AlertInfo(holder, ptr);
                return true;
            case 2910269221u:
                if (holder != null)
                    result = new Eka.VpnClient.RemainingTrafficInfo(holder, ptr);
                return true;
            case 2924440269u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.CommercialLicenses.LicenseInfo(holder, ptr);
                return true;
            case 2925377614u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.MarketplaceOffersData(holder, ptr);
                return true;
            case 2940532454u:
                if (holder != null)
                    result = new Eka.Ucp.Facade.CreateNewAccountRequest(holder, ptr);
                return true;
            case 2953060149u:
                if (holder != null)
                    result = new Eka.VpnClient.LicenseV2.SubscriptionModeInfo(holder, ptr);
                return true;
            case 2957010482u:
                if (holder != null)
                    result = new Eka.Ksde.PromotionIpProtectionRequest(holder, ptr);
                return true;
            case 2959979417u:
                if (holder != null)
                    result = new Eka.VpnClient.RegionInfo(holder, ptr);
                return true;
            case 2964569073u:
                if (holder != null)
                    result = new Eka.AppCore.Facade.ServiceConfig(holder, ptr);
                return true;
            case 3014894312u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.PremiumServicesContactsResult(holder, ptr);
                return true;
            case 3031918565u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.PremiumServicesContactsResult2(holder, ptr);
                return true;
            case 3032081048u:
                if (holder != null)
                    result = new Eka.Ucp.Captcha(holder, ptr);
                return true;
            case 3122759451u:
                if (holder != null)
                    result = new Eka.ProductPlatform.Ipm.RepeatableItem(holder, ptr);
                return true;
            case 3138392890u:
                if (holder != null)
                    result = new Eka.Ksde.V2.VpnClientSettings(holder, ptr);
                return true;
            case 3149962305u:
                if (holder != null)
                    result = new Eka.Bl.BaseProductInfo(holder, ptr);
                return true;
            case 3155867839u:
                if (holder != null)
                    result = new Eka.Ucp.Facade.FacadeParameters(holder, ptr);
                return true;
            case 3167510844u:
                if (holder != null)
                    result = new Eka.Ksde.ProposalFreeVpnConnectionRequest(holder, ptr);
                return true;
            case 3177077911u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.CommercialLicenses.RequestResult(holder, ptr);
                return true;
            case 3195787056u:
                if (holder != null)
                    result = new Eka.AppCore.TaskManager.TaskSettings(holder, ptr);
                return true;
            case 3197390389u:
                if (holder != null)
                    result = new Eka.ProductPlatform.SupportTools.StartupInfo(holder, ptr);
                return true;
            case 3197480530u:
                if (holder != null)
                    result = new Eka.Bl.Sso.IdentityProviderData(holder, ptr);
                return true;
            case 3210409493u:
                if (holder != null)
                    result = new Eka.ProductPlatform.Ipm.Balloons.UnreadSingleNewsItemBalloon(holder, ptr);
                return true;
            case 3238715664u:
                if (holder != null)
                    result = new Eka.Ksde.FreeTrafficLimitReachedRequest(holder, ptr);
                return true;
            case 3245686980u:
                if (holder != null)
                    result = new Eka.VpnClient.LicenseInfo(holder, ptr);
                return true;
            case 3261069104u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.ToastShownData(holder, ptr);
                return true;
            case 3265703592u:
                if (holder != null)
                    result = new Eka.Ksde.VpnConnectionClosedEventData(holder, ptr);
                return true;
            // Kind 3298093378 comes before the smaller 3296186580, and both orders behave the
            // same. This case builds CommercialLicenseParams; CommercialLicenseInfo and
            // CommercialLicenseResult use 646322735 and 1479550626.
            case 3298093378u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.CommercialLicenseParams(holder, ptr);
                return true;
            case 3296186580u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.SelectedOfferItemData(holder, ptr);
                return true;
            case 3308732196u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.AddLicenseByActivationCode.RequestResult(holder, ptr);
                return true;
            case 3322226828u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.GetLicenseByActivationCodeParams(holder, ptr);
                return true;
            // Kind 3322899075 builds ErrorReporting.ErrorReportingSettings.
            // ErrorReportingSupportSettings and ReportFile in the same namespace use 3793884859
            // and 1220338148.
            case 3322899075u:
                if (holder != null)
                    result = new Eka.ProductPlatform.ErrorReporting.ErrorReportingSettings(holder, ptr);
                return true;
            case 3327460062u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SharingLicense.ShareLicenseWithSubaccountParams(holder, ptr);
                return true;
            case 3330431878u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.UnifiedApplicationLicenseInfo(holder, ptr);
                return true;
            case 3348858835u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.DoubleVpnStatisticsData(holder, ptr);
                return true;
            case 3350037273u:
                if (holder != null)
                    result = new Eka.Ksde.VpnConnectionDnsErrorEventData(holder, ptr);
                return true;
            case 3365749114u:
                if (holder != null)
                    result = new Eka.VpnClient.StateExtraInformation(holder, ptr);
                return true;
            case 3375531494u:
                if (holder != null)
                    result = new Eka.Bl.AcquisitionOffer.V2.Price(holder, ptr);
                return true;
            case 3386826506u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.ClickData(holder, ptr);
                return true;
            case 3397327522u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.RedefinedByPromoIpmData(holder, ptr);
                return true;
            case 3431718133u:
                if (holder != null)
                    result = new Eka.Ksde.TrafficLimitsChangedEventData(holder, ptr);
                return true;
            case 3457433219u:
                if (holder != null)
                    result = new Eka.Ksde.SubscriptionPausedRequest(holder, ptr);
                return true;
            case 3467093941u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.VpnProviderEventData(holder, ptr);
                return true;
            case 3478990901u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.UserLicenseSignedBinding.RequestResult(holder, ptr);
                return true;
            case 3486927197u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.UiStatisticsIpmData(holder, ptr);
                return true;
            // Kind 3514312061 builds BalloonActionData and sits before the smaller 3502379837.
            // BalloonShownData and BalloonIpmActionData use 3648045443 and 2811307517.
            case 3514312061u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.BalloonActionData(holder, ptr);
                return true;
            case 3502379837u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.LicenseActivationCode.RequestData(holder, ptr);
                return true;
            case 3549678235u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.AlertActionData(holder, ptr);
                return true;
            case 3554467617u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.LicenseInfoForVpnResult(holder, ptr);
                return true;
            case 3558291613u:
                if (holder != null)
                    result = new Eka.Bl.AcquisitionOffer.V2.DisplayRules(holder, ptr);
                return true;
            case 3575064438u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.PremiumServicesContact(holder, ptr);
                return true;
            case 3575103100u:
                if (holder != null)
                    result = new Eka.Ksde.DisconnectionSettings(holder, ptr);
                return true;
            case 3583997386u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.DeanonymizeUser.RequestData2(holder, ptr);
                return true;
            case 3598254060u:
                if (holder != null)
                    result = new Eka.Ucp.SecretCodeErrorParams(holder, ptr);
                return true;
            case 3598738385u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.AddLicenseByActivationCode.RequestError(holder, ptr);
                return true;
            case 3611369621u:
                if (holder != null)
                    result = new Eka.Ksde.LicenseRenewedEventData(holder, ptr);
                return true;
            case 3641099347u:
                if (holder != null)
                    result = new Eka.Ksde.NotificationSettingsResetEventData(holder, ptr);
                return true;
            case 3648045443u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.BalloonShownData(holder, ptr);
                return true;
            case 3650116763u:
                if (holder != null)
                    result = new Eka.Licensing.Agreements.AcceptanceFact(holder, ptr);
                return true;
            case 3666385610u:
                if (holder != null)
                    result = new Eka.ProductPlatform.BalloonData(holder, ptr);
                return true;
            case 3667329458u:
                if (holder != null)
                    result = new Eka.Ksde.WifiNetworkSettings(holder, ptr);
                return true;
            // Kind 3699185758 builds Ucp.CaptchaAnswer. Captcha, CaptchaServiceWithSettings and
            // CaptchaErrorParams are separate types, for kinds 3032081048, 2594086684 and
            // 1297416194.
            case 3699185758u:
                if (holder != null)
                    result = new Eka.Ucp.CaptchaAnswer(holder, ptr);
                return true;
            case 3708509310u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.TrialLicenseInfo(holder, ptr);
                return true;
            case 3720261248u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.MessageBoxActionData(holder, ptr);
                return true;
            case 3753042010u:
                if (holder != null)
                    result = new Eka.VpnClient.LicenseV2.FreeModeInfo(holder, ptr);
                return true;
            // Kind 3777218376 builds Ui.Tray.SubMenuItem. The other Ui.Tray type,
            // SerializableSubMenuContent, uses kind 1798775920.
            case 3777218376u:
                if (holder != null)
                    result = new Eka.Ui.Tray.SubMenuItem(holder, ptr);
                return true;
            case 3779796781u:
                if (holder != null)
                    result = new Eka.Garratra.AcquisitionOffer.V2.ProductCat.RegistryRecord(holder, ptr);
                return true;
            case 3793884859u:
                if (holder != null)
                    result = new Eka.ProductPlatform.ErrorReporting.ErrorReportingSupportSettings(holder, ptr);
                return true;
            case 3857086719u:
                if (holder != null)
                    result = new Eka.Ksde.VpnConnectionUnavailableEventData(holder, ptr);
                return true;
            case 3901606592u:
                if (holder != null)
                    result = new Eka.Garratra.AcquisitionOffer.V2.ProductCat.Quantity(holder, ptr);
                return true;
            case 3906759289u:
                if (holder != null)
                    result = new Eka.Ksde.VpnConnectionEstablishedEventData(holder, ptr);
                return true;
            case 3924510575u:
                if (holder != null)
                    result = new Eka.Ksde.ProposalInsecureWifiVpnConnectionRequest(holder, ptr);
                return true;
            case 3927101298u:
                if (holder != null)
                    result = new Eka.Licensing.Agreements.AcceptanceFactInfo(holder, ptr);
                return true;
            case 3973388983u:
                if (holder != null)
                    result = new Eka.Ksde.VpnProviderForcedSwitchRequest(holder, ptr);
                return true;
            case 3983087666u:
                if (holder != null)
                    result = new Eka.Bl.AskSwitchedKSNSegmentRequest(holder, ptr);
                return true;
            // Kinds 3989434352 and 3989525184 differ by 90832 and build
            // AppCore.Common.RequestInitiator and VpnClient.VpnConnectionEvent.
            // AppCore.Common.RequestInformation, a different type with a similar name, uses
            // 4272403531.
            case 3989434352u:
                if (holder != null)
                    result = new Eka.AppCore.Common.RequestInitiator(holder, ptr);
                return true;
            case 3989525184u:
                if (holder != null)
                    result = new Eka.VpnClient.VpnConnectionEvent(holder, ptr);
                return true;
            case 4032716342u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.DeanonymizeUser.RequestData(holder, ptr);
                return true;
            case 4047629152u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.AddLicenseByActivationCodeParams(holder, ptr);
                return true;
            case 4077654002u:
                if (holder != null)
                    result = new Eka.VpnClient.LicenseV2.UnavailableLicenseModeInfo(holder, ptr);
                return true;
            case 4086010912u:
                if (holder != null)
                    result = new Eka.Ksde.PaidToFreeEventData(holder, ptr);
                return true;
            case 4092283770u:
                if (holder != null)
                    result = new Eka.Bl.UiStatisticsFilterItem(holder, ptr);
                return true;
            case 4123011615u:
                if (holder != null)
                    result = new Eka.Ksde.PromotionOtherDevicesInstallationRequest(holder, ptr);
                return true;
            // Kind 4139873694 builds NoLicenseModeInfo, one of the LicenseV2 mode types.
            // TrialModeInfo, CommercialModeInfo, SubscriptionModeInfo, FreeModeInfo and
            // UnavailableLicenseModeInfo use 1380152197, 1973324565, 2953060149, 3753042010 and
            // 4077654002.
            case 4139873694u:
                if (holder != null)
                    result = new Eka.VpnClient.LicenseV2.NoLicenseModeInfo(holder, ptr);
                return true;
            case 4147354827u:
                if (holder != null)
                    result = new Eka.Ksn.Stat.Vpn.WiFiAction(holder, ptr);
                return true;
            case 4156782118u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.UiStatisticsDataWithId(holder, ptr);
                return true;
            case 4158534444u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SharingLicense.ShareLicenseWithSubaccountResponse(holder, ptr);
                return true;
            case 4169898623u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.TrialLicenseParams(holder, ptr);
                return true;
            case 4176425254u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.OfferIpmData(holder, ptr);
                return true;
            case 4194797908u:
                if (holder != null)
                    result = new Eka.ProtectionStatistics.FeatureUsage.FavoriteLocationData(holder, ptr);
                return true;
            case 4200293770u:
                if (holder != null)
                    result = new Eka.Garratra.AcquisitionOffer.V2.ProductCat.SaleSchedule(holder, ptr);
                return true;
            case 4205086962u:
                if (holder != null)
                    result = new Eka.Bl.AcquisitionOffer.V2.OfferBatch(holder, ptr);
                return true;
            case 4272403531u:
                if (holder != null)
                    result = new Eka.AppCore.Common.RequestInformation(holder, ptr);
                return true;
            case 4273781710u:
                if (holder != null)
                    result = new Eka.ProductPlatform.ProxyCredentials(holder, ptr);
                return true;
            case 4274449829u:
                if (holder != null)
                    result = new Eka.ProductPlatform.UINotificationData(holder, ptr);
                return true;
            case 4286782466u:
                if (holder != null)
                    result = new Eka.Ucp.Facade.RegisterByActivationCodeRequest(holder, ptr);
                return true;
            // Kind 4290969824 builds IssueShareLicenseTokenParams. GetShareLicenseTokenDataParams,
            // ShareLicenseTokenResponse and ShareLicenseTokenDataResponse in the same
            // SharingLicense namespace use 197825195, 1095354211 and 1985546970.
            case 4290969824u:
                if (holder != null)
                    result = new Eka.Ucp.Licensing.SharingLicense.IssueShareLicenseTokenParams(holder, ptr);
                return true;
            // Kind 4293429785 is the largest constant listed. Only 1537510 uint values lie above
            // it, up to 4294967295, and all of them fall to default.
            case 4293429785u:
                if (holder != null)
                    result = new Eka.AppCore.Facade.ExecutionResult(holder, ptr);
                // Every recognized kind leaves through a return true inside its own case; the only
                // other exit from the switch is default.
                return true;

            // Every kind with no case lands here, for example 0 or 4294967295. No constructor runs
            // and result is not written, so it keeps whatever the caller stored before the call.
            default:
                // False is the only signal for an unknown kind; nothing is thrown. A caller that
                // ignores the return value cannot tell this from a known kind with a null holder,
                // since both leave result unchanged.
                return false;
        }
#pragma warning restore CS8604
    }
}
