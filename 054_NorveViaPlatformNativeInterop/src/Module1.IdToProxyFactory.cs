internal partial class Module1
{
    /// <summary>
    /// Builds a managed wrapper around a native object and picks the wrapper type from the numeric
    /// id alone. Each recognised id maps to exactly one constructor, which gets the raw `from`
    /// pointer and the `serviceLocator` pointer unchanged. Every call creates a new instance and
    /// nothing is cached, so two calls with the same id and pointer give two distinct objects. The
    /// result is typed only as IUnknownInterface, so a caller that needs the concrete wrapper has
    /// to cast it. The method is unsafe because both pointer parameters are raw native pointers.
    /// </summary>
    internal static unsafe NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface gww(eka.IObject* from, uint id, eka.IServiceLocator* serviceLocator)
    {
        // The locator is checked before the id, so a null locator always ends in the
        // ArgumentException at the bottom, even for an id with no case. For example, gww(p, 4096u,
        // null) throws ArgumentException, not NotSupportedException. Only the locator is tested:
        // `from` goes to the chosen constructor without any null check in this method.
        if (serviceLocator != null)
        {
            // Each case tests the full 32-bit unsigned id for exact equality, with no ranges,
            // masks or fall-through, and every case returns at once. The labels run in ascending
            // order from 32222339 to 4278743620, so a new id can be checked by scanning. C#
            // rejects two identical case labels at compile time, so every new wrapper needs an id
            // not already used. Labels above int.MaxValue, such as 2226502663, are legal only
            // because id is a uint.
            switch (id)
            {
                // Id 32222339 selects the version-2 acquisition offer provider in the Bl
                // namespace. A different type under Ksde.AcquisitionOffer.V2.ProductCat has its
                // own id, 755169379, so the full namespace, not a shared name fragment, decides
                // which wrapper an id yields.
                case 32222339u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.AcquisitionOfferProviderProxy(from, serviceLocator);
                // Many wrappers come in families with separate ids, and asking for one never
                // yields another. AntiTrackingStateProviderProxy is 32709345, the Ksde
                // AntiTrackingStateEventsSubscription is 3716106436, and the InterproductFacade
                // KisAntiTrackingStateEventsSubscription is 1213095430.
                case 32709345u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.AntiTrackingStateProviderProxy(from, serviceLocator);
                // AccountAccessorProxy (41030363) is separate from AccountExistenceCheckerProxy
                // (1060831138) and AccountCheckCompletionCallbackProxy (2291349177). All three
                // live in Ucp and each needs its own id.
                case 41030363u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.AccountAccessorProxy(from, serviceLocator);
                // The VPN statement family uses three ids: this events subscription is 42976521,
                // VpnStatementProviderProxy is 540426622, and VpnStatementProxy is 2892903248. A
                // caller holding the provider id cannot get the subscription from it.
                case 42976521u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnStatementProviderEventsSubscription(from, serviceLocator);
                case 78736107u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KsnNotificationsControlProxy(from, serviceLocator);
                // Traffic leak prevention uses three ids: the settings manager is 103118272, the
                // state events subscription is 265772415, and the state provider proxy is
                // 3292382990.
                case 103118272u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.TrafficLeakPreventionSettingsManagerProxy(from, serviceLocator);
                case 127919507u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.IpmNotificationsSuppressorProxy(from, serviceLocator);
                case 137178026u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.ProductInfoProviderProxy(from, serviceLocator);
                // The forced-switch family has an events subscription at 179945101, a scenario
                // events subscription at 2309640311 and a detector proxy at 2382221127. Each id is
                // matched on its own, so adding one does not affect the others.
                case 179945101u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderForcedSwitchEventsSubscription(from, serviceLocator);
                case 200270358u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.KisKsdeIntegrationPolicyProxy(from, serviceLocator);
                // Eight different types share the simple name RequestCallbackProxy and differ only
                // by namespace. They are TrialAvailability 207054259, LicenseActivationCode
                // 1040510791, DeanonymizeUser 1093090176, FreeLicense 1096954282,
                // UserLicenseSignedBinding 1505368244, SaasLicenses 2056355060, TrialLicense
                // 3111344356 and CommercialLicenses 3540509913. Each return therefore has to keep
                // its fully qualified name.
                case 207054259u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability.RequestCallbackProxy(from, serviceLocator);
                // QrCodeGenerationContextProxy (218258506) and LoginByCodeContextProxy
                // (2249782274) are both Bl context wrappers but have unrelated ids, so neither can
                // stand in for the other.
                case 218258506u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.QrCodeGenerationContextProxy(from, serviceLocator);
                // TrialLicense.RequesterProxy (225784355) and TrialLicenseRequesterProxy without
                // the dot (1893629109) are different types with different ids. The callbacks split
                // the same way: TrialLicense.RequestCallbackProxy is 3111344356 and
                // TrialLicenseRequestCallbackProxy is 1405890197. An id must be matched to the
                // exact qualified name.
                case 225784355u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense.RequesterProxy(from, serviceLocator);
                // The FeatureUsage namespace has five ids: UiTechnicalStatisticsControl 232823713,
                // UiStatisticsControl 1787267019, StructuredFeatureUsageControl 1900061268, the
                // factory 2816364478 and FeatureUsageControl 2904175244. UiStatisticsProxy in
                // Ksn.UiStatistics (1424510811) is a further, unrelated type.
                case 232823713u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.UiTechnicalStatisticsControlProxy(from, serviceLocator);
                case 265772415u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.TrafficLeakPreventionStateEventsSubscription(from, serviceLocator);
                // The Ksde license family is the provider at 274148056, the events subscription at
                // 2286083168 and the requester at 2986867954. KisLicenseEventsSubscription
                // (1098854544) is a separate wrapper with a separate id.
                case 274148056u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.LicenseProviderProxy(from, serviceLocator);
                // FreeLicenseRequesterProxy (326879577) differs from FreeLicense.RequesterProxy
                // (1594542375). Likewise, FreeLicenseRequestCallbackProxy (3662278214) differs
                // from FreeLicense.RequestCallbackProxy (1096954282). Only the dot in the
                // namespace tells each pair apart.
                case 326879577u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicenseRequesterProxy(from, serviceLocator);
                case 340510047u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.LocalizedProductNameProviderEventSubscription(from, serviceLocator);
                // The availability callback is 350296536 and its requester is 1254116569. The Bl
                // MyDaldarioUnacceptorControlProxy (1474453012) is a separate entry.
                case 350296536u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DaldarioAvailabilityRequestCallbackProxy(from, serviceLocator);
                // These events subscriptions each pair with a provider proxy under another id.
                // KnownOtherAccount is 411965057 and 4266240469, and ProtectionFeatures is
                // 555933068 and 1052235092.
                case 411965057u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KnownOtherAccountEventsSubscription(from, serviceLocator);
                // The singular CommercialLicenseRequesterProxy (508147958) and
                // CommercialLicenses.RequesterProxy (2827432188) are distinct. Their callbacks are
                // 2756388731 and 3540509913.
                case 508147958u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenseRequesterProxy(from, serviceLocator);
                // The DeanonymizeUser requester is 532812720 and its callback is 1093090176. The
                // Bl DeanonymizationEventsSubscription (4049623082) is reached only through its
                // own id.
                case 532812720u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser.RequesterProxy(from, serviceLocator);
                case 540426622u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnStatementProviderProxy(from, serviceLocator);
                case 555933068u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.ProtectionFeaturesEventsSubscription(from, serviceLocator);
                case 557376875u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.UserSurveyChoiceProxy(from, serviceLocator);
                // The premium services contacts family has three ids: callback 593778351, the "2"
                // callback 1553949730 and requester 1247859035. The "2" suffix names a separate
                // type, so both callback versions stay reachable side by side.
                case 593778351u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicensePremiumServicesContactsRequestCallbackProxy(from, serviceLocator);
                // The SSO options availability provider (661525991) is in Bl, while
                // UisTokenProviderProxy (3634005803) is in Bl.Sso. They are unrelated cases
                // despite the shared topic.
                case 661525991u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.SsoOptionsAvailabilityProviderProxy(from, serviceLocator);
                // The UI notification queue proxy is 676206751 and its events subscription is
                // 3961570748.
                case 676206751u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.UINotificationQueueProxy(from, serviceLocator);
                // Three KisFacade wrappers have independent ids: adapter 679878666, provider
                // 731119057 and connection events subscription 1713847166.
                case 679878666u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KisFacadeAdapterProxy(from, serviceLocator);
                case 700755358u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList.RegionListProxy(from, serviceLocator);
                case 711092313u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ParamResolverProxy(from, serviceLocator);
                case 731119057u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KisFacadeProviderProxy(from, serviceLocator);
                // The Ipm family spans five ids: user preferences 733154021, persistent storage
                // 970344219, news provider factory 1294553855, news events 1899400273 and news
                // provider 3525337955.
                case 733154021u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPreferencesProxy(from, serviceLocator);
                // Notification settings use provider 754428912, facade 1581142551 and facade
                // factory 3799470767, all in ProductPlatform.
                case 754428912u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSettingsProviderProxy(from, serviceLocator);
                case 755169379u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat.ProductCatalogProviderProxy(from, serviceLocator);
                // The locations events subscription is 757410815 and the locations provider proxy
                // is 1842010293.
                case 757410815u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.LocationsEventsSubscription(from, serviceLocator);
                // Error reporting sits in ProductPlatform.ErrorReporting. Bl.ProductUpdate holds
                // ErrorReportDlgCallbackProxy (961341160) and ErrorReportNotificationsSubscription
                // (4278743620), which is also the largest id in the switch.
                case 767492057u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingServiceProxy(from, serviceLocator);
                case 768444461u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.InstallReasonProviderProxy(from, serviceLocator);
                // The SharingLicense namespace uses five ids: create-subaccount callback
                // 806403967, share-with-subaccount callback 2187241854, issue-token callback
                // 3213300155, get-token-data callback 3282622948 and provider 4191395975.
                case 806403967u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.CreateSubaccountCallbackProxy(from, serviceLocator);
                // The preinstalled family is the code writer at 813356375, the code info provider
                // at 2994897436 and the credentials registration at 2288536865.
                case 813356375u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.PreinstalledCodeWriterProxy(from, serviceLocator);
                case 839893710u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.DashboardLocationSettingsManagerProxy(from, serviceLocator);
                case 848866657u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.CompatibleBaseProductControllerProxy(from, serviceLocator);
                case 890629776u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.SmartProtectionAgreementStateProviderProxy(from, serviceLocator);
                // The AppCore.Facade monitoring family is config events 947822468, task
                // 2878820584, state events 3869841819 and manager 4027881894. Its subscription
                // types end in "SubscriptionProxy", while the Ksde ones end in "Subscription". The
                // suffix is part of the type name and must be copied exactly.
                case 920169009u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServiceManagerProxy(from, serviceLocator);
                case 947822468u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskConfigEventsSubscriptionProxy(from, serviceLocator);
                // The test facade wrappers follow the same exact-match rule as every other case.
                // CommonLicensingTestFacadeProxy is 951232388, CommonPlatformTestFacadeProxy is
                // 2082328659 and WifiMockFacadeProxy is 4092295959.
                case 951232388u:
                    return new NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.CommonLicensingTestFacadeProxy(from, serviceLocator);
                case 961341160u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ErrorReportDlgCallbackProxy(from, serviceLocator);
                case 970344219u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPreferencesPersistentStorageProxy(from, serviceLocator);
                case 1040510791u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode.RequestCallbackProxy(from, serviceLocator);
                case 1052235092u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.ProtectionFeaturesProviderProxy(from, serviceLocator);
                case 1060831138u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.AccountExistenceCheckerProxy(from, serviceLocator);
                case 1093090176u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser.RequestCallbackProxy(from, serviceLocator);
                case 1096954282u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense.RequestCallbackProxy(from, serviceLocator);
                case 1098854544u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KisLicenseEventsSubscription(from, serviceLocator);
                // AgreementsPathProxy in ProductPlatform (1117660202) and AgreementsPathExProxy in
                // Bl (4242822670) are separate. The other agreements wrappers are the aggregated
                // events subscription 1146481886, the service 2369099032 and the
                // Licensing.Agreements manager 1874101781.
                case 1117660202u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AgreementsPathProxy(from, serviceLocator);
                // The known infrastructure problems provider is 1138474862 and its events
                // subscription is 2638594136.
                case 1138474862u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KnownInfraProblemsProviderProxy(from, serviceLocator);
                case 1146481886u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedAgreementsEventsSubscription(from, serviceLocator);
                // The OnDemandTask family spans six ids: session 1146840198, state events
                // 1223203943, session controller 1362326110, manager 1849398507, config events
                // 2363187254 and the task itself 3965064929.
                case 1146840198u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskSessionProxy(from, serviceLocator);
                case 1213095430u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KisAntiTrackingStateEventsSubscription(from, serviceLocator);
                case 1223203943u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskStateEventsSubscriptionProxy(from, serviceLocator);
                case 1247859035u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicensePremiumServicesContactsRequesterProxy(from, serviceLocator);
                case 1254116569u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DaldarioAvailabilityRequesterProxy(from, serviceLocator);
                case 1294553855u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmNewsProviderFactoryProxy(from, serviceLocator);
                case 1326481583u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UcpLicensingFactoryProxy(from, serviceLocator);
                // Ui.Services holds three wrappers: the split tunneling support state at
                // 1331950957, the process event publisher at 2705233939 and the product controller
                // at 3904051706.
                case 1331950957u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.Services.SplitTunnelingSupportStateProxy(from, serviceLocator);
                case 1362326110u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskSessionControllerProxy(from, serviceLocator);
                // UcpFacadeProxy in Bl is 1368622829. The Ucp.Facade namespace holds the client at
                // 1788265223 and the client info provider at 3424998075. It also holds the
                // owner-id, connection-status and account-status subscriptions at 1714990866,
                // 2546311515 and 3131123632.
                case 1368622829u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.UcpFacadeProxy(from, serviceLocator);
                // The anti-banner state has three subscriptions or proxies: the InterproductFacade
                // Kis subscription at 1376150343, the Ksde subscription at 2963886810 and the
                // provider at 3863875182.
                case 1376150343u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KisAntiBannerStateEventsSubscription(from, serviceLocator);
                case 1405890197u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicenseRequestCallbackProxy(from, serviceLocator);
                case 1406090372u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ShowNewsNotificationsEventsSubscription(from, serviceLocator);
                // The VPN provider mode requester is 1421826923 and its events subscription is
                // 2642100168. The regional settings requester, 2790672521, is a separate case.
                case 1421826923u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderModeRequesterProxy(from, serviceLocator);
                case 1424510811u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics.UiStatisticsProxy(from, serviceLocator);
                case 1454296549u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.AuthenticationCallbackProxy(from, serviceLocator);
                case 1474453012u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.MyDaldarioUnacceptorControlProxy(from, serviceLocator);
                case 1485625136u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.Alerts.RequestCompleteCallbackProxy(from, serviceLocator);
                case 1496123201u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.NewsNotificationsProxy(from, serviceLocator);
                // Four binding types sit side by side under two naming schemes. The namespaced
                // callback is 1505368244 and the namespaced requester is 3376562457. The flat
                // UserLicenseSignedBindingCallbackProxy is 3347696704 and the flat
                // UserLicenseSignedBindingRequesterProxy is 3370719787.
                case 1505368244u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding.RequestCallbackProxy(from, serviceLocator);
                // The WiFi protection state events subscription is 1509833061 and its controller
                // proxy is 3317969435.
                case 1509833061u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.WiFiProtectionStateEventsSubscription(from, serviceLocator);
                case 1553949730u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicensePremiumServicesContactsRequestCallback2Proxy(from, serviceLocator);
                case 1554139912u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.VpnBundleInfoProviderProxy(from, serviceLocator);
                case 1570081926u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.UserUrlReservationGuardProxy(from, serviceLocator);
                case 1581142551u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSettingsFacadeProxy(from, serviceLocator);
                case 1594542375u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicense.RequesterProxy(from, serviceLocator);
                // The support info collector events subscription is 1594948107 and the collector
                // proxy is 3265386772.
                case 1594948107u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.SupportInfoCollectorEventsSubscription(from, serviceLocator);
                // The product locale manager is 1698122251 and the provider is 3073684051. Both
                // are Bl wrappers with separate ids.
                case 1698122251u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.ProductLocaleManagerProxy(from, serviceLocator);
                case 1713847166u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KisFacadeConnectionEventsSubscription(from, serviceLocator);
                case 1714990866u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpOwnerIdChangedEventSubscription(from, serviceLocator);
                case 1745077215u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.Ui.ServiceLifetimeManagerProxy(from, serviceLocator);
                case 1787267019u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.UiStatisticsControlProxy(from, serviceLocator);
                case 1788265223u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpClientProxy(from, serviceLocator);
                // The balloon queue proxy is 1798113343 and its events subscription is 3277007361.
                case 1798113343u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonQueueProxy(from, serviceLocator);
                // The identity providers callback is 1821675594 and the "2" variant is 2360377875.
                // Each is a distinct type reached only by its own id.
                case 1821675594u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.GetUisDiscoveryExternalIdentityProvidersCallbackProxy(from, serviceLocator);
                case 1827252574u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.SubscriptionUrlProviderProxy(from, serviceLocator);
                // The trace control events subscription is 1836965540 and the trace control proxy
                // is 2226779906.
                case 1836965540u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.TraceControlEventsSubscription(from, serviceLocator);
                case 1842010293u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.LocationsProviderProxy(from, serviceLocator);
                case 1849398507u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskManagerProxy(from, serviceLocator);
                // The wireless network info provider is 1858722105 and its events subscription is
                // 2030095181.
                case 1858722105u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.Wireless.WirelessNetworkInfoProviderProxy(from, serviceLocator);
                case 1874101781u:
                    return new NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AgreementsManagerProxy(from, serviceLocator);
                case 1893629109u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicenseRequesterProxy(from, serviceLocator);
                case 1899400273u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmNewsEventsSubscription(from, serviceLocator);
                case 1900061268u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.StructuredFeatureUsageControlProxy(from, serviceLocator);
                // The VPN readiness state provider is 1938419381 and its events subscription is
                // 3774722106.
                case 1938419381u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnReadinessStateProviderProxy(from, serviceLocator);
                // Free-mode revocation uses the detector at 1987253929, scenario events at
                // 2723825701 and plain events at 3154021862.
                case 1987253929u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderFreeModeRevocationDetectorProxy(from, serviceLocator);
                case 1987927739u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.EnvironmentProxy(from, serviceLocator);
                case 2030095181u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.Wireless.WirelessNetworkInfoEventsSubscription(from, serviceLocator);
                case 2056355060u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses.RequestCallbackProxy(from, serviceLocator);
                case 2082328659u:
                    return new NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.CommonPlatformTestFacadeProxy(from, serviceLocator);
                case 2113504498u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.SiteAvailabilityProviderProxy(from, serviceLocator);
                // The feature flags events subscription is 2142593495 and the feature flags proxy
                // is 3478730220.
                case 2142593495u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.FeatureFlagsEventsSubscription(from, serviceLocator);
                // Registration with other product credentials has a proxy at 2176346097 and an
                // events subscription at 3502902400.
                case 2176346097u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.UcpRegistrationWithOtherProductCredentialsProxy(from, serviceLocator);
                case 2187241854u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.ShareLicenseWithSubaccountCallbackProxy(from, serviceLocator);
                // This id builds the ServiceLocator wrapper itself, which sits directly in the Eka
                // namespace and has no Proxy suffix. Like every case it still gets the incoming
                // locator: gww(p, 2226502663u, loc) returns new ServiceLocator(p, loc).
                case 2226502663u:
                    return new NorveVia.Platform.NativeInterop.Eka.ServiceLocator(from, serviceLocator);
                case 2226779906u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.TraceControlProxy(from, serviceLocator);
                // The traffic provider (2247814991) pairs with its events subscription at
                // 3526751685. The protocol availability provider (2248812760) pairs with its
                // subscription at 3838562943.
                case 2247814991u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.TrafficProviderProxy(from, serviceLocator);
                case 2248812760u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProtocolAvailabilityProviderProxy(from, serviceLocator);
                case 2249782274u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.LoginByCodeContextProxy(from, serviceLocator);
                // The VPN connection controller is 2273259150 and the connection events
                // subscription is 3437141461.
                case 2273259150u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnConnectionControllerProxy(from, serviceLocator);
                case 2277357668u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.GuiRestartControlEventsSubscription(from, serviceLocator);
                case 2286083168u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.LicenseEventsSubscription(from, serviceLocator);
                case 2288536865u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.UcpPreinstalledCredentialsRegistrationProxy(from, serviceLocator);
                case 2291349177u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.AccountCheckCompletionCallbackProxy(from, serviceLocator);
                case 2309640311u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderForcedSwitchScenarioEventsSubscription(from, serviceLocator);
                case 2360377875u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.GetUisDiscoveryExternalIdentityProvidersCallback2Proxy(from, serviceLocator);
                case 2363187254u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigEventsSubscriptionProxy(from, serviceLocator);
                case 2369099032u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AgreementsServiceProxy(from, serviceLocator);
                case 2382221127u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderForcedSwitchDetectorProxy(from, serviceLocator);
                case 2416115300u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.UserUrlReservationManagerProxy(from, serviceLocator);
                // The license-info-for-VPN requester is 2449008899 and its callback is 2881502440.
                case 2449008899u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseInfoForVpnRequesterProxy(from, serviceLocator);
                // Activation-code requesters are four distinct types. GetLicenseByActivationCode
                // is 2453989422, the flat AddLicenseByActivationCode is 2749022425, the namespaced
                // AddLicenseByActivationCode is 3728018626 and LicenseActivationCode is
                // 3960122309.
                case 2453989422u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.GetLicenseByActivationCodeRequesterProxy(from, serviceLocator);
                case 2546311515u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpConnectionStatusEventSubscription(from, serviceLocator);
                case 2586006087u:
                    return new NorveVia.Platform.NativeInterop.Eka.Localization.LocalizationServiceProxy(from, serviceLocator);
                case 2638594136u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KnownInfraProblemsEventsSubscription(from, serviceLocator);
                case 2642100168u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderModeEventsSubscription(from, serviceLocator);
                // The VPN feedback controller is 2653514021 and the feedback trigger events
                // subscription is 3171175284.
                case 2653514021u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnFeedbackControllerProxy(from, serviceLocator);
                // The Ucp session wrappers are sign-up 2662578154, session base 2849348869 and
                // sign-in 3178636694. Requesting the base id yields only the base wrapper.
                case 2662578154u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.SignUpSessionProxy(from, serviceLocator);
                // The Ipm Content proxy is 2681251100 and the ContentArray proxy is 3292066274.
                case 2681251100u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.ContentProxy(from, serviceLocator);
                case 2697702180u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ui.WebViewInformationProviderProxy(from, serviceLocator);
                case 2705233939u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.Services.ProcessEventPublisherProxy(from, serviceLocator);
                case 2723825701u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderFreeModeRevocationScenarioEventsSubscription(from, serviceLocator);
                case 2749022425u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCodeRequesterProxy(from, serviceLocator);
                case 2756388731u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenseRequestCallbackProxy(from, serviceLocator);
                case 2790672521u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderRegionalSettingsRequesterProxy(from, serviceLocator);
                case 2816364478u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.FeatureUsageControlFactoryProxy(from, serviceLocator);
                case 2827432188u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses.RequesterProxy(from, serviceLocator);
                case 2849348869u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.SessionBaseProxy(from, serviceLocator);
                case 2872035513u:
                    return new NorveVia.Platform.NativeInterop.Eka.MemoryMonitor.MemoryMonitorProxy(from, serviceLocator);
                case 2878820584u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskProxy(from, serviceLocator);
                case 2881502440u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseInfoForVpnRequestCallbackProxy(from, serviceLocator);
                // The UI statistics updatable config proxy is 2884071628 and its events
                // subscription is 3460181667.
                case 2884071628u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.UiStatUpdatableConfigProxy(from, serviceLocator);
                case 2892903248u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnStatementProxy(from, serviceLocator);
                case 2904175244u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.FeatureUsageControlProxy(from, serviceLocator);
                case 2944398240u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.LocalizedProductNameProviderProxy(from, serviceLocator);
                case 2963886810u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.AntiBannerStateEventsSubscription(from, serviceLocator);
                case 2986867954u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.LicenseRequesterProxy(from, serviceLocator);
                case 2994897436u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.PreinstalledCodeInfoProviderProxy(from, serviceLocator);
                case 3073025706u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn.SettingsChangesProxy(from, serviceLocator);
                case 3073684051u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.ProductLocaleProviderProxy(from, serviceLocator);
                case 3111344356u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense.RequestCallbackProxy(from, serviceLocator);
                case 3131123632u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpAccountStatusEventSubscription(from, serviceLocator);
                // The notification lock guard (3144974455) and the lock itself (3807179772) are
                // separate wrappers.
                case 3144974455u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.MultiProductNotificationLockGuardProxy(from, serviceLocator);
                // CancellableProxy (3145775383) and AsyncOperationControllerProxy (4018196012) sit
                // directly in the Eka namespace, like ServiceLocator.
                case 3145775383u:
                    return new NorveVia.Platform.NativeInterop.Eka.CancellableProxy(from, serviceLocator);
                case 3154021862u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderFreeModeRevocationEventsSubscription(from, serviceLocator);
                case 3171175284u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnFeedbackTriggerEventsSubscription(from, serviceLocator);
                case 3178636694u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.SignInSessionProxy(from, serviceLocator);
                case 3181036289u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.InitModeResetterProxy(from, serviceLocator);
                case 3198273652u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.ApplicationProviderProxy(from, serviceLocator);
                case 3213300155u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.IssueShareLicenseTokenCallbackProxy(from, serviceLocator);
                case 3234577311u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability.RequesterProxy(from, serviceLocator);
                case 3265386772u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.SupportInfoCollectorProxy(from, serviceLocator);
                case 3277007361u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonQueueEventsSubscription(from, serviceLocator);
                case 3282622948u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.GetShareLicenseTokenDataCallbackProxy(from, serviceLocator);
                case 3292066274u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.ContentArrayProxy(from, serviceLocator);
                case 3292382990u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.TrafficLeakPreventionStateProviderProxy(from, serviceLocator);
                case 3317969435u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.WiFiProtectionStateControllerProxy(from, serviceLocator);
                case 3324973097u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.RestartControlProxy(from, serviceLocator);
                case 3347696704u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBindingCallbackProxy(from, serviceLocator);
                case 3370719787u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBindingRequesterProxy(from, serviceLocator);
                case 3376562457u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding.RequesterProxy(from, serviceLocator);
                case 3424998075u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpClientInfoProviderProxy(from, serviceLocator);
                case 3437141461u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnConnectionEventsSubscription(from, serviceLocator);
                case 3460181667u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.UiStatUpdatableConfigEventsSubscription(from, serviceLocator);
                case 3478730220u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.FeatureFlagsProxy(from, serviceLocator);
                case 3502902400u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.UcpRegistrationWithOtherProductCredentialsEventsSubscription(from, serviceLocator);
                case 3525337955u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmNewsProviderProxy(from, serviceLocator);
                case 3526751685u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.TrafficEventsSubscription(from, serviceLocator);
                case 3540509913u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses.RequestCallbackProxy(from, serviceLocator);
                case 3561217257u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KisUiNavigatorProxy(from, serviceLocator);
                case 3634005803u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.Sso.UisTokenProviderProxy(from, serviceLocator);
                case 3661893718u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ProductUpdateFacadeProxy(from, serviceLocator);
                case 3662278214u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.FreeLicenseRequestCallbackProxy(from, serviceLocator);
                case 3698687659u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskTypeProxy(from, serviceLocator);
                case 3701532049u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.UcpSettingsFacadeProxy(from, serviceLocator);
                case 3716106436u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.AntiTrackingStateEventsSubscription(from, serviceLocator);
                case 3728018626u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode.RequesterProxy(from, serviceLocator);
                case 3767534215u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.IpmStatisticsProxy(from, serviceLocator);
                case 3774722106u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnReadinessStateEventsSubscription(from, serviceLocator);
                case 3799470767u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSettingsFacadeFactoryProxy(from, serviceLocator);
                case 3807179772u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.MultiProductNotificationLockProxy(from, serviceLocator);
                case 3819372143u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses.RequesterProxy(from, serviceLocator);
                case 3838562943u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProtocolAvailabilityEventsSubscription(from, serviceLocator);
                case 3863875182u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.AntiBannerStateProviderProxy(from, serviceLocator);
                case 3869841819u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskStateEventsSubscriptionProxy(from, serviceLocator);
                case 3904051706u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.Services.ProductControllerProxy(from, serviceLocator);
                case 3960122309u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode.RequesterProxy(from, serviceLocator);
                case 3961570748u:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.UINotificationQueueEventsSubscription(from, serviceLocator);
                case 3965064929u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskProxy(from, serviceLocator);
                case 4018196012u:
                    return new NorveVia.Platform.NativeInterop.Eka.AsyncOperationControllerProxy(from, serviceLocator);
                case 4027881894u:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskManagerProxy(from, serviceLocator);
                case 4041022203u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.Ui.DeferredRemovalBalloonsProxy(from, serviceLocator);
                // The WLAN access limitation status events subscription is 4045805488 and the
                // status proxy is 4060182208.
                case 4045805488u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.WlanAccessLimitationStatusEventsSubscription(from, serviceLocator);
                case 4049623082u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.DeanonymizationEventsSubscription(from, serviceLocator);
                case 4060182208u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.WlanAccessLimitationStatusProxy(from, serviceLocator);
                case 4078864123u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.ChangeAuthFactorCallbackProxy(from, serviceLocator);
                case 4092295959u:
                    return new NorveVia.Platform.NativeInterop.Eka.BlTestFacade.WifiMockFacadeProxy(from, serviceLocator);
                case 4191395975u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense.SharingLicenseProviderProxy(from, serviceLocator);
                case 4242822670u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.AgreementsPathExProxy(from, serviceLocator);
                case 4266240469u:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KnownOtherAccountProviderProxy(from, serviceLocator);
                case 4278743620u:
                    return new NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ErrorReportNotificationsSubscription(from, serviceLocator);
                // Any id without a case lands here, and only when the locator is non-null. No
                // wrapper is created. The message shows the id in uppercase hex without leading
                // zeros: 4096u gives "struct with id 0x1000" and 0u gives "struct with id 0x0".
                default:
                    throw new System.NotSupportedException(string.Format("struct with id 0x{0:X}", id));
            }
        }

        // Reached only when serviceLocator is null, since every path inside the if returns or
        // throws. The single-argument ArgumentException constructor leaves ParamName unset, so the
        // parameter appears only in the message text.
        throw new System.ArgumentException("failed: serviceLocator");
    }
}
