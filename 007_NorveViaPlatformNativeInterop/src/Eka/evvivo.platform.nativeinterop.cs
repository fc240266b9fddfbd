// The module class is one class in the global namespace, as the other Module1 parts are.
using eka = NorveVia.Platform.NativeInterop.Eka;

    partial class  Module1
    {
        /// <summary>
        /// Builds a new managed object around the native object at `from`, picking its type by the
        /// numeric id and handing it both pointers. A non-null serviceLocator is required: a null
        /// one raises ArgumentException for any id, and a non-null locator with an id that has no
        /// case raises NotSupportedException. Every successful call runs `new`, so two calls with
        /// the same id and pointers return two distinct objects. The `from` pointer is not examined
        /// here and goes to the chosen constructor unchanged. The unsafe modifier is what allows
        /// pointer parameters at all.
        /// </summary>
        internal static unsafe NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface qrr( global::NativeLayouts.IObject* from, uint id, global::NativeLayouts.IServiceLocator* serviceLocator )
        {
            // The locator test runs before the id is looked at. A call with a null locator and an
            // id that has no case, say 7, therefore ends in ArgumentException, not
            // NotSupportedException. Because of this test, no constructor in the table can receive
            // a null locator from this method, although `from` may still be null.
            if(serviceLocator != null)
            {
                // The id is a uint, and many labels below exceed int.MaxValue (2147483647), the
                // first being 2176346097. If the parameter were an int, those labels would no
                // longer compile. Labels match by value, so their order in the text has no effect.
                // A repeated value is a compile error, so each id maps to exactly one type.
                switch(id)
                {
                    // Each case returns at once, so control never falls through to the next label.
                    // The first argument is the native object being wrapped and the second is the
                    // locator. Both are passed exactly as received, so the new object refers to
                    // the same addresses the caller supplied.
                    case 29603070: return new eka::Bl.NotificationCenter.CommonActionsExecuterProxy( from, serviceLocator );
                    // 1506901 is the smallest id in the table, yet it is second in the list. A
                    // call with 1506901 still lands here because the match depends only on the
                    // value. Keeping new cases roughly ascending only helps a reader scan for an
                    // id.
                    case 1506901: return new eka::Bl.Activation.HybridActivationSuccessHandlerProxy( from, serviceLocator );
                    case 12486631: return new eka::ProductPlatform.AggregatedSettingsApplierProxy( from, serviceLocator );
                    case 24346462: return new eka::ProductPlatform.ProductFeatureProviderEventSubscription( from, serviceLocator );
                    // Every constructed object must convert to
                    // NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, the declared
                    // return type. A type added to this table that does not convert stops the file
                    // from compiling; the mismatch cannot surface at run time.
                    case 25736062: return new eka::Bl.PurchaseUrlProviderProxy( from, serviceLocator );
                    case 31441258: return new eka::Bl.RestartControlFacadeProxy( from, serviceLocator );
                    case 33547043: return new eka::Ksde.KsdeFacadeAdapterProxy( from, serviceLocator );
                    case 47665248: return new eka::Bl.SelfDefenceControlFacadeProxy( from, serviceLocator );
                    case 66557872: return new eka::Product.Facade.ProductStateEventsSubscription( from, serviceLocator );
                    // This TrialCodeProviderProxy is in Product.Licensing. A second type with the
                    // same short name, in Bl, answers to 1578881744 further down. The namespace
                    // path after eka:: decides which class is built, so editing only the path here
                    // would make this id build a different class.
                    case 67451465: return new eka::Product.Licensing.TrialCodeProviderProxy( from, serviceLocator );
                    case 80416037: return new eka::Bl.FeatureFeedback.NhdpFeatureFeedbackSenderProxy( from, serviceLocator );
                    case 90630494: return new eka::NetworkStateProvider.InternetStateEventsSubscription( from, serviceLocator );
                    case 93913814: return new eka::Kis.Ui.ProductInfoProviderProxy( from, serviceLocator );
                    case 102486088: return new eka::Product.Nsb.NsbFacadeProxy( from, serviceLocator );
                    case 108488434: return new eka::Antimalware.PatchManagement.IgnoredUpdateCollectionProxy( from, serviceLocator );
                    case 109609362: return new eka::SafeBanking.UserExperience.FeedbackSenderProxy( from, serviceLocator );
                    case 114897147: return new eka::Product.CryptoModuleTypeProviderProxy( from, serviceLocator );
                    case 119723919: return new eka::KiskesCommon.QbUserFacadeProxy( from, serviceLocator );
                    case 120488227: return new eka::Bl.MyAccountInfoProviderProxy( from, serviceLocator );
                    case 121705536: return new eka::Bl.ActiveLicenseRemoverProxy( from, serviceLocator );
                    case 124291879: return new eka::Bl.BrowserPluginsInfoEventsSubscription( from, serviceLocator );
                    case 126720325: return new eka::Bl.Upgrade.ProductSettingsUpgraderProxy( from, serviceLocator );
                    case 127919507: return new eka::Bl.IpmNotificationsSuppressorProxy( from, serviceLocator );
                    case 137628055: return new eka::Product.Facade.Tray.SimplifiedModeControllerProxy( from, serviceLocator );
                    case 144192004: return new eka::ProductPlatform.Bl.SleepPostponementControllerProxy( from, serviceLocator );
                    case 153473982: return new eka::Product.Update.RollbackAvailabilityProviderProxy( from, serviceLocator );
                    // This is the first case that casts its arguments. C# has no implicit
                    // conversion between distinct pointer types, so the received NativeLayouts
                    // pointers are cast explicitly to global::eka.IObject* and
                    // global::eka.IServiceLocator*, which a constructor declared with those types
                    // accepts. A pointer cast keeps the address and changes only its static type.
                    // The global:: prefix refers to a top-level namespace named eka and skips the
                    // eka alias at the top, which stands for NorveVia.Platform.NativeInterop.Eka.
                    case 153486710: return new eka::Bl.IpmBriefStateEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 155171731: return new eka::Ksn.Statistics.StatisticsSenderProxy( from, serviceLocator );
                    case 158462650: return new eka::Bl.StartupScenarioStateManagerProxy( from, serviceLocator );
                    case 166871858: return new eka::Bl.HybridLicensing.ReactivationControllerProxy( from, serviceLocator );
                    // 159554007 comes after the larger 166871858, but the placement changes
                    // nothing: a call with 159554007 reaches this line just as it would in a
                    // sorted list.
                    case 159554007: return new eka::Watchdog.PatchManagement.AvailablePatchesStorageProxy( from, serviceLocator );
                    case 160464402: return new eka::SafeBanking.BrowserMonitorProxy( from, serviceLocator );
                    case 162513321: return new eka::Product.Subsystem.Reporting.ReportInfoProviderProxy( from, serviceLocator );
                    case 165680752: return new eka::Product.Ksvla.Viis.ClientSessionFactoryProxy( from, serviceLocator );
                    case 168699832: return new eka::Kis.Ui.KsdeDownloadEventsSubscription( from, serviceLocator );
                    case 183928635: return new eka::ProductPlatform.UiSessionsUsageControllerProxy( from, serviceLocator );
                    case 192525728: return new eka::Bl.WeakSettings.WeakSettingsPerUserFacadeProxy( from, serviceLocator );
                    // Another cast case: KisKsdeIntegrationPolicyProxy receives the same two
                    // addresses, typed as global::eka pointers. When a type moves between the
                    // plain and the cast form, its constructor's parameter types decide which form
                    // compiles.
                    case 200270358: return new eka::Bl.KisKsdeIntegrationPolicyProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 251051971: return new eka::AppCore.TaskManager.V2.TaskSessionProxy( from, serviceLocator );
                    // 209905504 follows 251051971 in the text, and each still matches only its own
                    // value. A new id can go anywhere in the list as long as its value is unused.
                    // Placing it near its numeric neighbours keeps searching by eye workable.
                    case 209905504: return new eka::Ksn.TimeControl.CurrentTimeProviderProxy( from, serviceLocator );
                    case 224213256: return new eka::Product.Kart.Registration.RegistrationPagePathProviderProxy( from, serviceLocator );
                    // 1687867283 is far larger than the ids around it, and only that exact value
                    // reaches it. This RegistrationInfoStorageProxy and the
                    // RegistrationPagePathProviderProxy just above share a namespace but have
                    // separate ids. Requesting one never yields the other.
                    case 1687867283: return new eka::Product.Kart.Registration.RegistrationInfoStorageProxy( from, serviceLocator );
                    case 231507907: return new eka::SafeBanking.Credentials.CredentialsDataCleanerProxy( from, serviceLocator );
                    case 232823713: return new eka::ProductPlatform.Bl.FeatureUsage.UiTechnicalStatisticsControlProxy( from, serviceLocator );
                    case 256860134: return new eka::Sw.HeuristicInfoProviderEventsSubscription( from, serviceLocator );
                    case 257255648: return new eka::Kis.Ui.KlProductDownloadEventsSubscription( from, serviceLocator );
                    // OperationResultCallbackProxy sits directly in the aliased namespace, with
                    // nothing between eka:: and the type name. It therefore resolves to
                    // NorveVia.Platform.NativeInterop.Eka.OperationResultCallbackProxy.
                    // CancellableProxy, AsyncOperationControllerProxy and ServiceLocator further
                    // down are written the same way.
                    case 273042707: return new eka::OperationResultCallbackProxy( from, serviceLocator );
                    case 278076908: return new eka::Bl.UserAccountsCheck.DetectedCompromisedAccountsStorage2Proxy( from, serviceLocator );
                    case 285315141: return new eka::Bl.UninstallSurveyNotifierProxy( from, serviceLocator );
                    case 339544095: return new eka::KeyboardAuthorization.AuthorizationControllerFactoryProxy( from, serviceLocator );
                    // 294912370 sits below the larger 339544095. Only the value, never the
                    // position, ties an id to its type, so this out-of-order pair still resolves
                    // each id to its own object.
                    case 294912370: return new eka::Antimalware.UnwantedProducts.UserActionsCollectorProxy( from, serviceLocator );
                    case 296706617: return new eka::Bl.IncompatibleSoftwareScannerHandlerProxy( from, serviceLocator );
                    case 303753723: return new eka::Product.Facade.Tray.CryptoArchiveEventsSubscription( from, serviceLocator );
                    case 331200849: return new eka::ProductPlatform.ProductStates.ProductStateReaderProxy( from, serviceLocator );
                    case 391363781: return new eka::Bl.MarketplaceNotificationsManagerProxy( from, serviceLocator );
                    case 394907478: return new eka::ProductPlatform.Licensing.PrimaryLicenseChangedEventsSubscription( from, serviceLocator );
                    case 398472945: return new eka::Bl.ParentalControlLocalTimeZoneManagerProxy( from, serviceLocator );
                    case 398754694: return new eka::Bl.RequestTierErrorHandlerProxy( from, serviceLocator );
                    case 437534383: return new eka::ProductPlatform.Bl.SystemProxyCredentialsManagerProxy( from, serviceLocator );
                    // 411052104 comes after 437534383. Id 411052104 still returns a
                    // CategoryRankProviderProxy and 437534383 a
                    // SystemProxyCredentialsManagerProxy, exactly as they would with sorted
                    // labels.
                    case 411052104: return new eka::Antimalware.UnwantedProducts.CategoryRankProviderProxy( from, serviceLocator );
                    case 412457176: return new eka::Kis.Ui.KsdeInstallationServiceProxy( from, serviceLocator );
                    case 423916554: return new eka::Product.Ksvla.Viis.CertificateFacadeProxy( from, serviceLocator );
                    case 435758260: return new eka::Product.Ksvla.UpdateTaskWasEverCompletedCheckerProxy( from, serviceLocator );
                    case 443349612: return new eka::Bl.BasesGracePeriodEventsSubscription( from, serviceLocator );
                    case 449900839: return new eka::ProductPlatform.Bl.ProductNameEventsSubscription( from, serviceLocator );
                    case 451179378: return new eka::Bl.WeakSettings.WeakSettingsPerUserFacadeFactoryProxy( from, serviceLocator );
                    case 469153478: return new eka::Antimalware.ThreatsInfoProviderProxy( from, serviceLocator );
                    case 498344000: return new eka::Antimalware.RollbackInfoProviderProxy( from, serviceLocator );
                    case 500633484: return new eka::AppCore.TaskManager.V2.TaskManagerProxy( from, serviceLocator );
                    case 516746902: return new eka::Cf.PrimaryDomainGetterProxy( from, serviceLocator );
                    case 519093722: return new eka::Bl.RebrandingConfigurationProviderProxy( from, serviceLocator );
                    case 524763518: return new eka::KiskesCommon.Ui.Facade.ReportStateProviderProxy( from, serviceLocator );
                    // 477709209 comes after 524763518. The cast cases that follow do not depend on
                    // this label's position either; every case is reached by value alone.
                    case 477709209: return new eka::WifiProtection.TaskSettingsConfigurationProxy( from, serviceLocator );
                    // Two cast cases in a row. Both constructors receive the addresses of `from`
                    // and of the locator unchanged, typed as global::eka pointers. Only the
                    // compile-time view of the pointers differs from the uncast cases around them.
                    case 486716764: return new eka::Bl.LicenseAccountBasedChangeEventSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 492189167: return new eka::Product.Facade.BadUsbStateEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 547571721: return new eka::Kis.Ui.ZalsalioDownloadEventsSubscription( from, serviceLocator );
                    case 547875198: return new eka::Antimalware.ThreatEventsSubscription( from, serviceLocator );
                    case 548040067: return new eka::Bl.WeakSettings.WeakSettingsScanStateEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 560996346: return new eka::Backup.Facade.HdhmTask.BackupTaskControllerProxy( from, serviceLocator );
                    case 577223745: return new eka::Product.Facade.DeviceControl.DeviceControlFacadeProxy( from, serviceLocator );
                    case 577611342: return new eka::Bl.VulnerabilityPrevention.OutdatedProductUpdateLauncherProxy( from, serviceLocator );
                    case 583496132: return new eka::Ksde.InterproductFacade.WiFiProtectionStateEventsSubscription( from, serviceLocator );
                    case 590199810: return new eka::Backup.RestorableFilesViewProxy( from, serviceLocator );
                    case 590221212: return new eka::KiskesCommon.SecureDesktopLauncherProxy( from, serviceLocator );
                    case 603592388: return new eka::Product.Ksvla.Viis.ClientSessionFacadeProxy( from, serviceLocator );
                    case 611522909: return new eka::Bl.Activation.ActivationSuccessHandlerProxy( from, serviceLocator );
                    case 645159760: return new eka::ProductPlatform.ProductFeatureProviderProxy( from, serviceLocator );
                    // 619644831 comes after 645159760. When looking up an id, search the list by
                    // value rather than relying on ascending order, because labels like this one
                    // break that order.
                    case 619644831: return new eka::FileEncryption.PortableVolumeUnlockAccessProxy( from, serviceLocator );
                    case 626654791: return new eka::Watchdog.PatchManagement.KsnAgreementTextReaderProxy( from, serviceLocator );
                    case 638568869: return new eka::Watchdog.PatchManagement.KsnApprovalStorageWriterProxy( from, serviceLocator );
                    case 642241043: return new eka::Bl.UcpAccountInfoProviderProxy( from, serviceLocator );
                    case 656631350: return new eka::Bl.HomeDeviceProtection.HomeDeviceRegistryProxy( from, serviceLocator );
                    case 659704276: return new eka::Bl.LicenseAccountBasedChangeInfoProviderProxy( from, serviceLocator );
                    case 661525991: return new eka::Bl.SsoOptionsAvailabilityProviderProxy( from, serviceLocator );
                    case 661807653: return new eka::ProductPlatform.HipsFacade.ApplicationControlSettingsProxy( from, serviceLocator );
                    case 711092313: return new eka::ProductPlatform.Bl.ParamResolverProxy( from, serviceLocator );
                    // 676206751 is placed after 711092313. Which object a caller gets depends only
                    // on the id's value.
                    case 676206751: return new eka::ProductPlatform.UINotificationQueueProxy( from, serviceLocator );
                    case 705403835: return new eka::Backup.Facade.HdhmTask.BackupTaskFactoryProxy( from, serviceLocator );
                    case 706678171: return new eka::Bl.WeakSettings.WeakSettingsAutoDetectionStateEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 710925523: return new eka::Kis.Ui.KsdeInstallationStateEventsSubscription( from, serviceLocator );
                    case 717981797: return new eka::Product.Ksvla.SvmConnectionStatusEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 719336652: return new eka::Bl.UcpAccountInfoChangedEventSubscription( from, serviceLocator );
                    case 726219784: return new eka::TrafficProcessing.ProductFeatures.AntiBanner.SubscriptionsSettingsProxy( from, serviceLocator );
                    case 728499594: return new eka::Bl.BasesGracePeriodProviderProxy( from, serviceLocator );
                    case 754428912: return new eka::ProductPlatform.NotificationSettingsProviderProxy( from, serviceLocator );
                    // IpmUserPreferencesProxy at 733154021 is one of three user-preference entries
                    // in ProductPlatform.Ipm. The other two are
                    // IpmUserPreferencesPersistentStorageProxy at 970344219 and the cast
                    // IpmUserPreferencesEventsSubscription at 1863117580. Each has its own id, and
                    // asking for one never yields another.
                    case 733154021: return new eka::ProductPlatform.Ipm.IpmUserPreferencesProxy( from, serviceLocator );
                    case 744186786: return new eka::Bl.TrialPreinstalledCodeActivationProxy( from, serviceLocator );
                    case 744952433: return new eka::Bl.VulnerabilityPrevention.UnwantedBrowserExtensionUninstallLauncherProxy( from, serviceLocator );
                    case 754119378: return new eka::Bl.Activation.ActivationOptionalFormHandlerProxy( from, serviceLocator );
                    case 763253823: return new eka::CommonBlTestFacade.SecureDesktopBackdoorProxy( from, serviceLocator );
                    case 763442279: return new eka::Bl.FaviconDownloaderProxy( from, serviceLocator );
                    case 767492057: return new eka::ProductPlatform.ErrorReporting.ErrorReportingServiceProxy( from, serviceLocator );
                    case 773272663: return new eka::Product.Ksvla.SvmConnectionStatusProviderProxy( from, serviceLocator );
                    case 853543122: return new eka::ProductPlatform.UiNavigationControllerProxy( from, serviceLocator );
                    // 778328510 comes after 853543122. SafeBanking.TaskSettingsConfiguratorProxy
                    // here and WifiProtection.TaskSettingsConfigurationProxy at 477709209 have
                    // similar names, but they are different types reached by different ids.
                    case 778328510: return new eka::SafeBanking.TaskSettingsConfiguratorProxy( from, serviceLocator );
                    case 805147788: return new eka::Product.PersonalCloudStatusProviderProxy( from, serviceLocator );
                    case 813356375: return new eka::Bl.PreinstalledCodeWriterProxy( from, serviceLocator );
                    case 843384166: return new eka::Bl.BasesInfoProviderProxy( from, serviceLocator );
                    case 878036417: return new eka::Ui.Services.MemoryControl.MemoryPrefetcherProxy( from, serviceLocator );
                    case 881478837: return new eka::AppCore.TaskManager.V2.TaskConfigurationEventsSubscription( from, serviceLocator );
                    case 882245420: return new eka::Bl.UserAccountsCheck.DetectedCompromisedAccountsStorageEventsSubscription( from, serviceLocator );
                    case 882463551: return new eka::Product.Licensing.AllowedTasksManagerProxy( from, serviceLocator );
                    case 899170470: return new eka::Cf.ParentalControl.UserApplicationSettingsProxy( from, serviceLocator );
                    case 949372825: return new eka::Bl.Activation.TrialAvailabilityProviderProxy( from, serviceLocator );
                    // 902141405 comes after 949372825. Like the other displaced labels, it
                    // resolves by value alone.
                    case 902141405: return new eka::SafeBanking.SafeBrowser.UiSafeBrowserLauncherProxy( from, serviceLocator );
                    case 905396301: return new eka::BlTestFacade.LicensingTestFacadeProxy( from, serviceLocator );
                    // ServiceManagerProxy in AppCore.Facade is built from cast pointers. Other
                    // types in the same namespace, such as
                    // MonitoringTaskConfigEventsSubscriptionProxy just below, take the received
                    // NativeLayouts pointers directly. Whether a case casts is decided per type,
                    // not per namespace.
                    case 920169009: return new eka::AppCore.Facade.ServiceManagerProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 947822468: return new eka::AppCore.Facade.MonitoringTaskConfigEventsSubscriptionProxy( from, serviceLocator );
                    case 951232388: return new eka::CommonBlTestFacade.CommonLicensingTestFacadeProxy( from, serviceLocator );
                    case 953947298: return new eka::Bl.Migration.ProductSilentInstallerProxy( from, serviceLocator );
                    case 961341160: return new eka::Bl.ProductUpdate.ErrorReportDlgCallbackProxy( from, serviceLocator );
                    case 970344219: return new eka::ProductPlatform.Ipm.IpmUserPreferencesPersistentStorageProxy( from, serviceLocator );
                    case 1015367928: return new eka::Bl.OsUpgradeProxy( from, serviceLocator );
                    // 974005167 comes after 1015367928. StartupScenarioStateHolderProxy here and
                    // StartupScenarioStateManagerProxy at 158462650 are distinct types under
                    // distinct ids.
                    case 974005167: return new eka::Bl.StartupScenarioStateHolderProxy( from, serviceLocator );
                    case 975173135: return new eka::Antimalware.PatchManagement.OutdatedProductRegistry2Proxy( from, serviceLocator );
                    case 977750325: return new eka::TrafficProcessing.Protocollers.Ssl.AutoExcludes.AutoExcludesViewProxy( from, serviceLocator );
                    case 1008293531: return new eka::Bl.AbTest.RequestIpmAbTestsCallbackProxy( from, serviceLocator );
                    case 1020785541: return new eka::Product.Facade.Tray.ProductInformationProxy( from, serviceLocator );
                    case 1032288045: return new eka::AppCore.TaskManager.V2.RequestCompleteCallbackProxy( from, serviceLocator );
                    case 1041552307: return new eka::CompatibilityLayer.CompatibleSettingsEventsSubscription( from, serviceLocator );
                    case 1050426984: return new eka::Kis.Ui.KlProductIntegrationServiceFactoryProxy( from, serviceLocator );
                    case 1074896380: return new eka::Ui.Services.MemoryControl.IdleModeManagerProxy( from, serviceLocator );
                    // 1055626402 sits below 1074896380. Its position has no effect on which object
                    // the id produces.
                    case 1055626402: return new eka::Product.Antimalware.Statistics.DetectionTechnologiesStatisticsProxy( from, serviceLocator );
                    case 1059542094: return new eka::Bl.UserAccountInfoProviderProxy( from, serviceLocator );
                    case 1060920228: return new eka::NetworkStateProvider.NetworkStateEventsSubscription( from, serviceLocator );
                    case 1066969336: return new eka::Product.Kart.WhatsNew.KartWhatsNewProxy( from, serviceLocator );
                    case 1086488334: return new eka::Cf.ParentalControl.ApplicationEnumeratorProxy( from, serviceLocator );
                    case 1093906050: return new eka::Bl.SupportedTiersProviderProxy( from, serviceLocator );
                    case 1094763469: return new eka::Product.EncryptionCommon.ChallengeResponseFacade2Proxy( from, serviceLocator );
                    case 1096069875: return new eka::KeyboardAuthorization.InputProcessorProxy( from, serviceLocator );
                    case 1128138112: return new eka::ProductPlatform.AdvancedDisinfectionEventsSubscription( from, serviceLocator );
                    // 1112942266 comes after 1128138112. LicenseManagerProxy here and
                    // LicenseManagerEventsSubscription at 2595384048 are separate entries, and
                    // only the latter casts its pointers.
                    case 1112942266: return new eka::Bl.LicenseManagerProxy( from, serviceLocator );
                    case 1117660202: return new eka::ProductPlatform.AgreementsPathProxy( from, serviceLocator );
                    case 1121026485: return new eka::Product.EncryptionCommon.ChallengeResponseFacadeEventsSubscription( from, serviceLocator );
                    case 1123431776: return new eka::Bl.XmppClientEventsSubscriptionProxy( from, serviceLocator );
                    case 1136319818: return new eka::Bl.HomeDeviceProtection.HomeNetworkManagerProxy( from, serviceLocator );
                    case 1143633578: return new eka::PerformanceTools.TaskManagement.PerftoolTaskMonitorProxy( from, serviceLocator );
                    case 1145737137: return new eka::Bl.RefreshTicketProxy( from, serviceLocator );
                    case 1146481886: return new eka::ProductPlatform.AggregatedAgreementsEventsSubscription( from, serviceLocator );
                    // OnDemandTaskSessionProxy takes cast pointers, but
                    // OnDemandTaskSessionControllerProxy at 1362326110, in the same namespace,
                    // takes the received ones. Before copying a neighbouring line as the template
                    // for a new case, check the target constructor's parameter types.
                    case 1146840198: return new eka::AppCore.Facade.OnDemandTaskSessionProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 1172890322: return new eka::Ksde.KsdeVpnConnectionEventsSubscription( from, serviceLocator );
                    // 1154182366 follows the larger 1172890322, which has no effect on either
                    // lookup.
                    case 1154182366: return new eka::Bl.VulnerabilityPrevention.WeakSettingsBlockingApplicationsMonitorProxy( from, serviceLocator );
                    case 1154589148: return new eka::Bl.RequestTierConnectionErrorHandlerProxy( from, serviceLocator );
                    case 1161915721: return new eka::Ksn.KsnStatusProviderProxy( from, serviceLocator );
                    case 1168201120: return new eka::AppCtrl.Facade.Product.Ui.JunkFileRepositoryProxy( from, serviceLocator );
                    case 1175307918: return new eka::Bl.UserAccountsCheck.DetectedCompromisedAccountsStorageProxy( from, serviceLocator );
                    case 1181263649: return new eka::Ui.WifiAnalyzerProxy( from, serviceLocator );
                    // BlMock.HtmlStubProviderCommonProxy here and BlMock.Kes.HtmlStubProviderProxy
                    // at 3567191108 are separate types in nested namespaces. Each id builds only
                    // its own type.
                    case 1182601254: return new eka::BlMock.HtmlStubProviderCommonProxy( from, serviceLocator );
                    case 1185151266: return new eka::Antimalware.PatchManagement.IgnoredUpdateRegistryProxy( from, serviceLocator );
                    case 1223203943: return new eka::AppCore.Facade.OnDemandTaskStateEventsSubscriptionProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    // The cast case just above uses 1223203943, which is larger than this
                    // 1191990712. Neither that case's cast nor its position affects how this label
                    // is matched.
                    case 1191990712: return new eka::SafeBanking.UserExperience.UserExperienceProxy( from, serviceLocator );
                    case 1194376239: return new eka::ProductPlatform.Bl.ProductNameInfoProviderProxy( from, serviceLocator );
                    case 1213810500: return new eka::Bl.HypervisorStatusProxy( from, serviceLocator );
                    case 1220846450: return new eka::Kis.Ui.DetectPasskeyPromoProxy( from, serviceLocator );
                    case 1228789874: return new eka::Bl.LicensingFacadeProxy( from, serviceLocator );
                    case 1230264231: return new eka::Tracer.TracerEventsSubscription( from, serviceLocator );
                    case 1235501566: return new eka::Product.Ksn.KsnNetworkInfoProviderProxy( from, serviceLocator );
                    case 1236396483: return new eka::Product.Facade.ComponentStatusProvider.ComponentStatusChangeEventsSubscription( from, serviceLocator );
                    case 1282011047: return new eka::Bl.IpmBriefStateProviderProxy( from, serviceLocator );
                    // 1237283727 comes after 1282011047. For 1282011047 the switch builds
                    // IpmBriefStateProviderProxy from uncast pointers, while
                    // IpmBriefStateEventsSubscription at 153486710 is a cast case.
                    case 1237283727: return new eka::Bl.CryptoManager.CryptoManagerEventsSubscription( from, serviceLocator );
                    case 1257304538: return new eka::Antimalware.UnwantedProducts.IgnoredProductRegistryProxy( from, serviceLocator );
                    case 1261168296: return new eka::Kis.Ui.ZalsalioPromoProxy( from, serviceLocator );
                    case 1271173066: return new eka::Bl.Reporting.DailyActivityCallbackProxy( from, serviceLocator );
                    case 1286358784: return new eka::AvpInstaller.AvpInstallerFactoryProxy( from, serviceLocator );
                    case 1294272895: return new eka::Bl.NotificationCenter.NotificationsProviderProxy( from, serviceLocator );
                    // IpmNewsProviderFactoryProxy uses the cast form, as does IpmNewsProviderProxy
                    // at 3525337955. IpmNewsEventsSubscription at 1899400273, in the same
                    // namespace, passes the received pointers.
                    case 1294553855: return new eka::ProductPlatform.Ipm.IpmNewsProviderFactoryProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 1305930525: return new eka::Bl.TaskConfigurationEventsSubscriptionProxy( from, serviceLocator );
                    case 1357466292: return new eka::Backup.StorageManagerProxy( from, serviceLocator );
                    // 1332814055 comes after 1357466292. IgnoredUpdateRegistryEventsSubscription
                    // here and IgnoredUpdateRegistryProxy at 1185151266 are different ids, so a
                    // caller must ask for each one separately.
                    case 1332814055: return new eka::Antimalware.PatchManagement.IgnoredUpdateRegistryEventsSubscription( from, serviceLocator );
                    case 1336310183: return new eka::Ksde.InterproductFacade.WiFiProtectionStateProviderProxy( from, serviceLocator );
                    case 1341901548: return new eka::Product.Ztna.RaVpnConnectionInfoStatisticsProxy( from, serviceLocator );
                    case 1356856819: return new eka::Bl.SettingsControlFacadeProxy( from, serviceLocator );
                    case 1362326110: return new eka::AppCore.Facade.OnDemandTaskSessionControllerProxy( from, serviceLocator );
                    case 1369055210: return new eka::Bl.IncompatibleSoftwareRemoveScenarioProxy( from, serviceLocator );
                    case 1375134436: return new eka::Bl.Parctrl.RunningSessionsProviderProxy( from, serviceLocator );
                    case 1397488656: return new eka::ProductPlatform.ProfileInfoProviderProxy( from, serviceLocator );
                    case 1406090372: return new eka::ProductPlatform.Bl.ShowNewsNotificationsEventsSubscription( from, serviceLocator );
                    case 1439455780: return new eka::KiskesCommon.ThreatOperationsProxy( from, serviceLocator );
                    // 1418253194 comes after 1439455780 and is still matched by its value alone.
                    case 1418253194: return new eka::NetworkServices.Mailer.MailerProxy( from, serviceLocator );
                    case 1418733529: return new eka::BlTestFacade.PlatformTestFacadeProxy( from, serviceLocator );
                    case 1424510811: return new eka::ProductPlatform.Ksn.UiStatistics.UiStatisticsProxy( from, serviceLocator );
                    case 1437408403: return new eka::AppCtrl.Facade.Product.Ui.ProcessInfoProviderProxy( from, serviceLocator );
                    case 1442716184: return new eka::Bl.UcpRegistrationServiceProxy( from, serviceLocator );
                    case 1447257648: return new eka::Bl.UninstallSurveyStatisticsProxy( from, serviceLocator );
                    case 1450371132: return new eka::Bl.HybridLicensing.MigrationScenarioBackstageProxy( from, serviceLocator );
                    case 1465307428: return new eka::Antimalware.ThreatsOperationsProxy( from, serviceLocator );
                    case 1496123201: return new eka::ProductPlatform.Bl.NewsNotificationsProxy( from, serviceLocator );
                    // 1468775940 comes after 1496123201. PerformanceTools has
                    // ProblemRepositoryProviderProxy here and
                    // ProblemRepositoryProviderFactoryProxy at 1894303723. They are separate types
                    // with separate ids.
                    case 1468775940: return new eka::PerformanceTools.ProblemRepositoryProviderProxy( from, serviceLocator );
                    case 1468983292: return new eka::Bl.ProductModeForceActivationChangedEventSubscription( from, serviceLocator );
                    case 1471514575: return new eka::Product.Kart.ForbiddenApps.ForbiddenAppsProxy( from, serviceLocator );
                    case 1485303313: return new eka::Antimalware.PatchManagement.IgnoredUpdateControlProxy( from, serviceLocator );
                    case 1504589107: return new eka::Bl.FeatureSetProviderProxy( from, serviceLocator );
                    case 1505062080: return new eka::PlcChecker.PlcStorageFacadeProxy( from, serviceLocator );
                    case 1530698677: return new eka::AppCtrl.Facade.Product.Ui.SystemPerformanceInfoProviderProxy( from, serviceLocator );
                    case 1536220264: return new eka::AppCtrl.Facade.Product.Ui.ModuleInfoProviderProxy( from, serviceLocator );
                    // This is Bl.TrialCodeProviderProxy, not the Product.Licensing class at
                    // 67451465. The two share a short name, so only the namespace after eka::
                    // separates them.
                    case 1578881744: return new eka::Bl.TrialCodeProviderProxy( from, serviceLocator );
                    // 1542489247 comes after 1578881744. The AbTest namespace has several ids:
                    // ABTestProxy here, RequestIpmAbTestsCallbackProxy at 1008293531,
                    // ABTestEventsSubscription at 3546039926 and ABTestControlProxy at 3942620466.
                    case 1542489247: return new eka::Bl.AbTest.ABTestProxy( from, serviceLocator );
                    case 1560041852: return new eka::Ui.Facade.UpdateStatisticsAdapterProxy( from, serviceLocator );
                    case 1563949652: return new eka::Bl.VpnFeatureCheckerProxy( from, serviceLocator );
                    case 1570081926: return new eka::Bl.UserUrlReservationGuardProxy( from, serviceLocator );
                    case 1581142551: return new eka::ProductPlatform.NotificationSettingsFacadeProxy( from, serviceLocator );
                    case 1586300035: return new eka::Watchdog.PatchManagement.KsnApprovalStorageFactoryProxy( from, serviceLocator );
                    case 1592387786: return new eka::Bl.ZalsalioDataShareProxy( from, serviceLocator );
                    case 1594948107: return new eka::ProductPlatform.SupportTools.SupportInfoCollectorEventsSubscription( from, serviceLocator );
                    case 1613624880: return new eka::Antimalware.Facade.ThreatEnumerationProxy( from, serviceLocator );
                    // 1598976331 comes after 1613624880, which does not affect the lookup.
                    case 1598976331: return new eka::PerformanceTools.ShellLinkResolverProxy( from, serviceLocator );
                    case 1608892440: return new eka::AppCore.TaskManager.V2.TaskProfileProxy( from, serviceLocator );
                    case 1609814555: return new eka::ProductPlatform.ActionRequestResolverQueueProxy( from, serviceLocator );
                    // WirelessWeakSettingsEventsSubscription takes cast pointers, while
                    // WirelessWeakSettingsProviderProxy at 3609647302 passes the received ones.
                    // The two forms are not interchangeable between these types.
                    case 1612789156: return new eka::Bl.HomeDeviceProtection.WirelessWeakSettingsEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 1616226272: return new eka::Product.Facade.PolicyStateEventsSubscription( from, serviceLocator );
                    case 1620814157: return new eka::ProductPlatform.AdvancedDisinfectionWatcherProxy( from, serviceLocator );
                    case 1648830514: return new eka::Bl.VulnerabilityPrevention.OutdatedBlockingApplicationsMonitorEventsSubscription( from, serviceLocator );
                    case 1653147536: return new eka::ProductPlatform.SideBySideProtectionEventsSubscription( from, serviceLocator );
                    case 1653264306: return new eka::KesPlatform.Licensing.LicenseStateEventsSubscription( from, serviceLocator );
                    case 1688795832: return new eka::Bl.ZalsalioUcpProductInfoProviderProxy( from, serviceLocator );
                    // This is Product.Subsystem.Reporting.ReportCleanerProxy. The
                    // KiskesCommon.Ui.Facade type at 1870371002 is named ReportCleanerProxyProxy
                    // and is a different class, so the two ids are not interchangeable.
                    case 1658206168: return new eka::Product.Subsystem.Reporting.ReportCleanerProxy( from, serviceLocator );
                    case 1666402825: return new eka::Bl.NotificationCenter.ThreatGroupProviderProxy( from, serviceLocator );
                    case 1677906059: return new eka::ProductPlatform.Traces.MemoryTraceControlProxy( from, serviceLocator );
                    case 1678240621: return new eka::ProductPlatform.Ipm.IpmServiceProxy( from, serviceLocator );
                    case 1692823999: return new eka::AppCtrl.Facade.Product.Ui.ApplicationSecurityRatingProviderProxy( from, serviceLocator );
                    case 1698122251: return new eka::Bl.ProductLocaleManagerProxy( from, serviceLocator );
                    case 1703234623: return new eka::Antimalware.Facade.ThreatRegistryProxy( from, serviceLocator );
                    case 1705186738: return new eka::Bl.XmppReplyProxy( from, serviceLocator );
                    case 1773101965: return new eka::KiskesCommon.TemporaryPasswordSettingsProxy( from, serviceLocator );
                    // 1707317304 comes after 1773101965 and is matched by value alone.
                    case 1707317304: return new eka::Product.Ksvla.CitrixCompatibilityModeProviderProxy( from, serviceLocator );
                    case 1713930634: return new eka::Product.TrustedZone.PresetExclusionsProviderProxy( from, serviceLocator );
                    case 1762139262: return new eka::Ksde.KsdeFacadeProviderProxy( from, serviceLocator );
                    case 1772053414: return new eka::Bl.TaskStateEventsSubscriptionProxy( from, serviceLocator );
                    case 1787267019: return new eka::ProductPlatform.Bl.FeatureUsage.UiStatisticsControlProxy( from, serviceLocator );
                    case 1792025853: return new eka::Bl.VapmUserPermissionsCheckerProxy( from, serviceLocator );
                    case 1795942968: return new eka::Product.Kart.Registration.RegistrationProgressNotificationsProxy( from, serviceLocator );
                    case 1798113343: return new eka::ProductPlatform.BalloonQueueProxy( from, serviceLocator );
                    case 1836582449: return new eka::Bl.VulnerabilityPrevention.ExtendedUpdateStatusProviderProxy( from, serviceLocator );
                    // 1800199586 comes after 1836582449, with no effect on either lookup.
                    case 1800199586: return new eka::Bl.DriverBlockingsLogProxy( from, serviceLocator );
                    case 1811636159: return new eka::FileEncryption.PortableModeRequestsSubscription( from, serviceLocator );
                    case 1815733729: return new eka::Bl.DriveHealthMonitor.DriveHealthMonitorProxy( from, serviceLocator );
                    case 1826341227: return new eka::Watchdog.PatchManagement.ApprovedPatchesWriterProxy( from, serviceLocator );
                    case 1836965540: return new eka::ProductPlatform.Traces.TraceControlEventsSubscription( from, serviceLocator );
                    case 1844874093: return new eka::Bl.UpaoPeriodProviderProxy( from, serviceLocator );
                    case 1848856980: return new eka::Antimalware.UnwantedProducts.UnwantedProductCollectionProxy( from, serviceLocator );
                    case 1849398507: return new eka::AppCore.Facade.OnDemandTaskManagerProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    // ReportCleanerProxyProxy is the exact name of the class this id builds. It is
                    // distinct from ReportCleanerProxy at 1658206168, and 1870371002 also sits
                    // above the smaller 1850228968 on the next line.
                    case 1870371002: return new eka::KiskesCommon.Ui.Facade.ReportCleanerProxyProxy( from, serviceLocator );
                    case 1850228968: return new eka::Bl.SafeKidsIntegrationDispositionEventsSubscription( from, serviceLocator );
                    case 1863117580: return new eka::ProductPlatform.Ipm.IpmUserPreferencesEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 1869626439: return new eka::ProductPlatform.DeviceGuardCompatibilityStateProxy( from, serviceLocator );
                    case 1869652862: return new eka::Bl.SilentModeGuardProxy( from, serviceLocator );
                    case 1871257628: return new eka::Bl.Activation.UcpScenarioRejectedEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 1873470001: return new eka::ProductPlatform.TrafficStatisticsProviderProxy( from, serviceLocator );
                    case 1874101781: return new eka::Licensing.Agreements.AgreementsManagerProxy( from, serviceLocator );
                    case 1882272647: return new eka::FileEncryption.FileEncryptionFacadeProxy( from, serviceLocator );
                    case 1894303723: return new eka::PerformanceTools.ProblemRepositoryProviderFactoryProxy( from, serviceLocator );
                    case 1901279387: return new eka::Product.Ksvla.ViisConnectionStatusEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    // 1895837754 comes after the cast case 1901279387. Ui.SkinStorageApplierProxy
                    // here and Ui.SkinStorageProxy at 3749765519 are separate entries.
                    case 1895837754: return new eka::Ui.SkinStorageApplierProxy( from, serviceLocator );
                    case 1896130139: return new eka::Bl.ProxyAuthProxy( from, serviceLocator );
                    case 1899400273: return new eka::ProductPlatform.Ipm.IpmNewsEventsSubscription( from, serviceLocator );
                    case 1900061268: return new eka::ProductPlatform.Bl.FeatureUsage.StructuredFeatureUsageControlProxy( from, serviceLocator );
                    case 1915554363: return new eka::Product.Facade.Tray.ComponentsStatisticsControllerProxy( from, serviceLocator );
                    case 1918003644: return new eka::ProductPlatform.ProductExitLockGuardProxy( from, serviceLocator );
                    case 1920193232: return new eka::ProductPlatform.HipsFacade.ProcessControllerProxy( from, serviceLocator );
                    case 1922634222: return new eka::Product.Update.RollbackAvailabilityEventsSubscription( from, serviceLocator );
                    case 1958111260: return new eka::ProductPlatform.HipsFacade.ApplicationControlSessionProxy( from, serviceLocator );
                    // 1927306443 comes after 1958111260. Avpmain.SelfDefenceControlProxy here and
                    // Bl.SelfDefenceControlFacadeProxy at 47665248 are different types under
                    // different ids.
                    case 1927306443: return new eka::Avpmain.SelfDefenceControlProxy( from, serviceLocator );
                    case 1941418163: return new eka::AppCtrl.AvstreamMonitor.AvStreamAccessControlProxy( from, serviceLocator );
                    case 1945115259: return new eka::Bl.Activation.ActivationHandlerProxy( from, serviceLocator );
                    case 1946961099: return new eka::Bl.NotificationCenter.NotificationsProviderEventsSubscriptionProxy( from, serviceLocator );
                    case 1958181139: return new eka::Bl.ProductIconControlProxy( from, serviceLocator );
                    case 1969191651: return new eka::ProductPlatform.Bl.Licensing.PrimaryLicensingProxy( from, serviceLocator );
                    case 1989088190: return new eka::Bl.WeakSettings.WeakSettingsOperationResultProxy( from, serviceLocator );
                    case 1993329446: return new eka::Bl.HomeDeviceProtection.OpenPortsScannerProxy( from, serviceLocator );
                    // This cast case, 2054305421, comes before the smaller 2000166217.
                    // WeakSettingsPerUserFacadeEventsSubscription takes cast pointers, while
                    // WeakSettingsPerUserFacadeProxy at 192525728 and
                    // WeakSettingsPerUserFacadeFactoryProxy at 451179378 pass the received ones.
                    case 2054305421: return new eka::Bl.WeakSettings.WeakSettingsPerUserFacadeEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 2000166217: return new eka::Product.KsnAgreementCheckerProxy( from, serviceLocator );
                    case 2018156054: return new eka::ProductPlatform.ProtectionPauseFacadeProxy( from, serviceLocator );
                    case 2031315074: return new eka::Watchdog.PatchManagement.ApprovedPatchesProviderProxy( from, serviceLocator );
                    case 2036227313: return new eka::SafeBanking.SafeBrowser.SafeBrowsersListGetterProxy( from, serviceLocator );
                    case 2062353079: return new eka::Product.Ztna.RaVpnTaskEventsSubscription( from, serviceLocator );
                    case 2076218235: return new eka::KeyboardAuthorization.AuthorizationControllerProxy( from, serviceLocator );
                    case 2082084112: return new eka::AppCore.TaskManager.V2.TaskStateEventsSubscription( from, serviceLocator );
                    case 2082328659: return new eka::CommonBlTestFacade.CommonPlatformTestFacadeProxy( from, serviceLocator );
                    case 2113504498: return new eka::ProductPlatform.Bl.SiteAvailabilityProviderProxy( from, serviceLocator );
                    // 2096187599 comes after 2113504498. This is the last label out of order: from
                    // here to the end, every id in the list is larger than the one before it.
                    case 2096187599: return new eka::TrafficProcessing.TrafficMonitor.Config.SslExcludesViewProxy( from, serviceLocator );
                    case 2102369848: return new eka::Bl.VulnerabilityPrevention.UnwantedBlockingApplicationsMonitorProxy( from, serviceLocator );
                    case 2102879950: return new eka::Antimalware.UnwantedProducts.IgnoredProductRegistryEventsSubscription( from, serviceLocator );
                    case 2106628123: return new eka::Watchdog.PatchManagement.KsnApprovalStorageReaderProxy( from, serviceLocator );
                    case 2114292223: return new eka::ProductPlatform.SettingsControllerProxy( from, serviceLocator );
                    case 2115439900: return new eka::Bl.Reporting.ActivityReportProxy( from, serviceLocator );
                    case 2116835599: return new eka::Ui.ExecuteProcessProxy( from, serviceLocator );
                    case 2128747414: return new eka::Antimalware.UnwantedProducts.UnwantedProductRegistryEventsSubscription( from, serviceLocator );
                    case 2140982171: return new eka::Bl.KlProductCompatibilityEventsSubscription( from, serviceLocator );
                    case 2141953461: return new eka::Bl.DebuggingMechanismsFacadeProxy( from, serviceLocator );
                    case 2142593495: return new eka::Bl.FeatureFlagsEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 2142738832: return new eka::Bl.MarketplaceStatusProxy( from, serviceLocator );
                    // 2176346097 is the first label in the list above int.MaxValue, exceeding
                    // 2147483647 by 28862450. It compiles only because the switched value is a
                    // uint.
                    case 2176346097: return new eka::Bl.UcpRegistrationWithOtherProductCredentialsProxy( from, serviceLocator );
                    case 2190096436: return new eka::PerformanceTools.DuplicateFilesRegistryProxy( from, serviceLocator );
                    case 2206491079: return new eka::Bl.ProtectionComponentListProviderProxy( from, serviceLocator );
                    case 2211027342: return new eka::Bl.Reporting.LastActivityCallbackProxy( from, serviceLocator );
                    case 2214259694: return new eka::Bl.Activation.ActivationAuthorizationHandlerProxy( from, serviceLocator );
                    // ServiceLocator sits directly in the aliased namespace. It is built from the
                    // same two pointers, so the incoming locator is handed to the new object like
                    // every other argument pair.
                    case 2226502663: return new eka::ServiceLocator( from, serviceLocator );
                    case 2226779906: return new eka::ProductPlatform.Traces.TraceControlProxy( from, serviceLocator );
                    case 2228860756: return new eka::Product.Kart.KesMigration.KesKartMigrationManagerProxy( from, serviceLocator );
                    case 2233501852: return new eka::Antimalware.PatchManagement.OutdatedProductRegistryEventsSubscription( from, serviceLocator );
                    case 2233724847: return new eka::Kis.Ui.KlProductIntegrationServiceProxy( from, serviceLocator );
                    case 2256508041: return new eka::Antimalware.AvStatisticsProviderProxy( from, serviceLocator );
                    case 2262243355: return new eka::Product.Kart.Registration.RegistrationEventsSubscription( from, serviceLocator );
                    case 2277357668: return new eka::ProductPlatform.GuiRestartControlEventsSubscription( from, serviceLocator );
                    case 2285207679: return new eka::Product.Utils.ThreadVisibilityControllerProxy( from, serviceLocator );
                    case 2288536865: return new eka::Bl.UcpPreinstalledCredentialsRegistrationProxy( from, serviceLocator );
                    case 2293552642: return new eka::ProductPlatform.Bl.SystemSleepModePostponerProxy( from, serviceLocator );
                    case 2295542425: return new eka::Bl.ProtectionScore.ProtectionScoreProviderProxy( from, serviceLocator );
                    case 2298969262: return new eka::Product.DiskEncryption.Facade.FdePasswordsProxy( from, serviceLocator );
                    case 2329790965: return new eka::Bl.VulnerabilityPrevention.ExtendedUpdateStatusEventsSubscription( from, serviceLocator );
                    case 2341111725: return new eka::Antimalware.PatchManagement.OutdatedProductCollectionProxy( from, serviceLocator );
                    // OnDemandTaskConfigEventsSubscriptionProxy is a cast case.
                    // MonitoringTaskConfigEventsSubscriptionProxy at 947822468, also in
                    // AppCore.Facade, is not, so a similar name says nothing about which argument
                    // form a case needs.
                    case 2363187254: return new eka::AppCore.Facade.OnDemandTaskConfigEventsSubscriptionProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 2369099032: return new eka::ProductPlatform.AgreementsServiceProxy( from, serviceLocator );
                    case 2382507120: return new eka::Watchdog.PatchManagement.PatchInfoProviderProxy( from, serviceLocator );
                    case 2383213598: return new eka::BitlockerManagement.Facade.BitlockerPasswordHistoryCheckerProxy( from, serviceLocator );
                    case 2388438112: return new eka::Antimalware.PatchManagement.ProductControlProxy( from, serviceLocator );
                    case 2392713853: return new eka::Product.Kart.MailController.MailControllerProxy( from, serviceLocator );
                    case 2401322373: return new eka::Bl.VulnerabilityPrevention.OutdatedBlockingApplicationsMonitorProxy( from, serviceLocator );
                    case 2402039396: return new eka::Bl.VulnerabilityPrevention.WeakSettingsBlockingApplicationsMonitorEventsSubscription( from, serviceLocator );
                    case 2416115300: return new eka::Bl.UserUrlReservationManagerProxy( from, serviceLocator );
                    case 2439049917: return new eka::Bl.NotificationCenter.NotificationsProviderFactoryProxy( from, serviceLocator );
                    case 2455660300: return new eka::ProductPlatform.ActionRequestResolverQueueFactoryProxy( from, serviceLocator );
                    case 2465968262: return new eka::Bl.DriveHealthMonitor.DriveHealthMonitorEventsSubscription( from, serviceLocator );
                    case 2515238498: return new eka::Backup.SnapshotViewProxy( from, serviceLocator );
                    case 2515793044: return new eka::Bl.MspInstallFinishedEventsSubscription( from, serviceLocator );
                    case 2519656103: return new eka::PerformanceTools.StartupApplicationsRegistryProxy( from, serviceLocator );
                    case 2524738002: return new eka::Bl.SafeKidsIntegrationDispositionStatusProviderProxy( from, serviceLocator );
                    case 2525273278: return new eka::KiskesCommon.Authentication.AuthenticationTokenProxy( from, serviceLocator );
                    case 2532489094: return new eka::Bl.MspInstallationStatusProviderProxy( from, serviceLocator );
                    case 2533098386: return new eka::ProductPlatform.SideBySideProtectionSwitchProxy( from, serviceLocator );
                    case 2533208254: return new eka::Bl.UserAccountsCheck.UserAccountsCompromiseChecker2Proxy( from, serviceLocator );
                    case 2536376831: return new eka::Product.Facade.PolicyStateProviderProxy( from, serviceLocator );
                    case 2540172277: return new eka::Bl.InteractiveIncompatibleSoftwareScannerScenarioProxy( from, serviceLocator );
                    case 2548580751: return new eka::Product.Facade.KsnAgreementManagerProxy( from, serviceLocator );
                    case 2553968950: return new eka::Bl.Activation.ActivationMachineTimeNotSynchronizedHandlerProxy( from, serviceLocator );
                    case 2560140487: return new eka::Bl.IncompatibleSoftwareScanningRebootHandlerProxy( from, serviceLocator );
                    case 2577152748: return new eka::Bl.KlProductCompatibilityProviderProxy( from, serviceLocator );
                    case 2584763855: return new eka::Product.Facade.ComplainEventPublisherProxy( from, serviceLocator );
                    case 2586006087: return new eka::Localization.LocalizationServiceProxy( from, serviceLocator );
                    case 2595384048: return new eka::Bl.LicenseManagerEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 2598499685: return new eka::Product.RequestControllerProxy( from, serviceLocator );
                    case 2605366421: return new eka::Ui.Runtime.RuntimeFacadeProxy( from, serviceLocator );
                    case 2607540628: return new eka::Backup.DecryptImageServiceEventsSubscription( from, serviceLocator );
                    case 2611204483: return new eka::Kis.Ui.ZalsalioPromoChangedEventsSubscription( from, serviceLocator );
                    case 2621808704: return new eka::Product.Kart.Registration.RegistrationFacadeProxy( from, serviceLocator );
                    case 2622780934: return new eka::Bl.WeakSettings.WeakSettingsScanManagerProxy( from, serviceLocator );
                    case 2633478724: return new eka::Licensing.Agreements.PermissionsCheckerProxy( from, serviceLocator );
                    case 2633627529: return new eka::Kis.Ui.WhoCallsPromoProxy( from, serviceLocator );
                    case 2644494649: return new eka::AppCtrl.Facade.Product.Ui.ModuleKsnInfoProviderProxy( from, serviceLocator );
                    case 2657708201: return new eka::Product.Facade.DeviceControl.DeviceStateEventsSubscription( from, serviceLocator );
                    case 2660089103: return new eka::Bl.Kfa.Licensing.KfaLicenseTransformProxy( from, serviceLocator );
                    case 2680336302: return new eka::Product.MailSenderProxy( from, serviceLocator );
                    case 2681251100: return new eka::ProductPlatform.Ipm.ContentProxy( from, serviceLocator );
                    case 2682394638: return new eka::Antimalware.UnwantedProducts.UnwantedProductControlProxy( from, serviceLocator );
                    // AppCore.TaskManager.V2.TaskTypeProxy takes the received pointers.
                    // AppCore.TaskManager.TaskTypeProxy at 3698687659, a different class without
                    // the V2 segment, takes cast ones, so the two lines cannot be swapped by
                    // editing only the namespace.
                    case 2692757248: return new eka::AppCore.TaskManager.V2.TaskTypeProxy( from, serviceLocator );
                    case 2697702180: return new eka::ProductPlatform.Ui.WebViewInformationProviderProxy( from, serviceLocator );
                    case 2704731205: return new eka::Backup.DecryptImageServiceProxy( from, serviceLocator );
                    case 2705233939: return new eka::Ui.Services.ProcessEventPublisherProxy( from, serviceLocator );
                    case 2706763347: return new eka::ProductPlatform.ProductExitLockerProxy( from, serviceLocator );
                    case 2706822488: return new eka::Product.Kart.InstallId.InstallationIdProviderProxy( from, serviceLocator );
                    case 2719029443: return new eka::Bl.Activation.UcpHybridActivationProxy( from, serviceLocator );
                    case 2724544817: return new eka::Bl.Activation.UcpHybridActivationScenarioRevokedEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 2725352710: return new eka::PerformanceTools.StartupApplicationsManagerProxy( from, serviceLocator );
                    case 2727356075: return new eka::Product.Facade.CloudXdrInfoProviderProxy( from, serviceLocator );
                    case 2733223818: return new eka::Bl.Activation.HybridActivationRequestControllerProxy( from, serviceLocator );
                    case 2739608372: return new eka::BlTestFacade.SafeMoneyTestFacadeProxy( from, serviceLocator );
                    case 2742221296: return new eka::Bl.CryptoManager.ShortcutManagerProxy( from, serviceLocator );
                    case 2757995976: return new eka::PerformanceTools.LargeFilesRegistryProxy( from, serviceLocator );
                    case 2766811002: return new eka::Antimalware.UnwantedProducts.UnwantedProductStatisticsSenderProxy( from, serviceLocator );
                    case 2767150968: return new eka::Bl.VulnerabilityPrevention.PatchManagementScanNotificationFeedbackProxy( from, serviceLocator );
                    case 2767383963: return new eka::Bl.UnremovableIncompatibleSoftwareHandlerProxy( from, serviceLocator );
                    case 2781720949: return new eka::Antimalware.PatchManagement.OutdatedProductRegistryProxy( from, serviceLocator );
                    case 2783599335: return new eka::Backup.PathCrawler.LocalFilesCrawlerFactoryProxy( from, serviceLocator );
                    case 2786965830: return new eka::Bl.HomeDeviceProtection.HomeDeviceRegistryEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 2798033220: return new eka::PerformanceTools.Stat.PerfToolStatProxy( from, serviceLocator );
                    case 2801735551: return new eka::Bl.RequestTierHandlerProxy( from, serviceLocator );
                    case 2803164834: return new eka::Product.Facade.ComponentStatusProvider.ComponentStatusProviderProxy( from, serviceLocator );
                    case 2804620208: return new eka::Kis.Ui.MarketplaceContentEventsSubscription( from, serviceLocator );
                    case 2806842706: return new eka::Bl.VulnerabilityPrevention.PatchManagementRestrictionCheckerProxy( from, serviceLocator );
                    case 2816364478: return new eka::ProductPlatform.Bl.FeatureUsage.FeatureUsageControlFactoryProxy( from, serviceLocator );
                    case 2820556879: return new eka::Ksde.KsdeProductControlProxy( from, serviceLocator );
                    case 2829594184: return new eka::Product.Facade.Tray.ComponentsStatisticsEventsSubscription( from, serviceLocator );
                    case 2839821037: return new eka::Bl.VulnerabilityPrevention.UnwantedProductUninstallLauncherProxy( from, serviceLocator );
                    case 2848000735: return new eka::Kis.Ui.KlProductInstallerProxy( from, serviceLocator );
                    case 2848234939: return new eka::Bl.UserAccountsCheckFeatureShownStorageProxy( from, serviceLocator );
                    case 2864799439: return new eka::Ui.WiFiNetworkStatisticsProxy( from, serviceLocator );
                    case 2872571976: return new eka::SystemInterceptors.IntrusionDetectionSystem.BannedHostsProxy( from, serviceLocator );
                    // MonitoringTaskProxy takes cast pointers, while MonitoringTaskManagerProxy at
                    // 4027881894 and MonitoringTaskStateEventsSubscriptionProxy at 3869841819 pass
                    // the received ones.
                    case 2878820584: return new eka::AppCore.Facade.MonitoringTaskProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 2884071628: return new eka::Bl.UiStatUpdatableConfigProxy( from, serviceLocator );
                    case 2894240812: return new eka::Product.Facade.ProductStateProviderProxy( from, serviceLocator );
                    case 2903494647: return new eka::Bl.ProductUpdate.ProductUpdateNotificationsSubscription( from, serviceLocator );
                    case 2903646020: return new eka::Bl.MarketplaceOfferLicensesCacheProxy( from, serviceLocator );
                    case 2904175244: return new eka::ProductPlatform.Bl.FeatureUsage.FeatureUsageControlProxy( from, serviceLocator );
                    case 2910067323: return new eka::Backup.StorageManagerEventsSubscription( from, serviceLocator );
                    case 2912726687: return new eka::Backup.PathCrawler.LocalFilesCrawlerProxy( from, serviceLocator );
                    case 2915553699: return new eka::Kis.Ui.ZalsalioInstallationDetectionEventsSubscription( from, serviceLocator );
                    case 2936410124: return new eka::Product.KsnClient.KsnAgreementProviderProxy( from, serviceLocator );
                    case 2946471683: return new eka::Product.Ksvla.UpdateCompletedSuccessfullyEventsSubscription( from, serviceLocator );
                    case 2948531154: return new eka::PlcChecker.PlcStorageEventsSubscription( from, serviceLocator );
                    case 2951806706: return new eka::FileEncryption.PortableModeFacadeProxy( from, serviceLocator );
                    case 2969179263: return new eka::AppCtrl.AvstreamMonitor.AccessNotifyEventsFacadeSubscriptionProxy( from, serviceLocator );
                    case 2983767675: return new eka::ProductPlatform.Licensing.PrimaryTrialLicensingProxy( from, serviceLocator );
                    case 2990835039: return new eka::CompatibilityLayer.CompatibleSettingsAdapterProxy( from, serviceLocator );
                    case 2993378723: return new eka::Backup.DraftBackupTaskProviderProxy( from, serviceLocator );
                    case 2994897436: return new eka::Bl.PreinstalledCodeInfoProviderProxy( from, serviceLocator );
                    case 3007550617: return new eka::Bl.LicenseInfoProviderProxy( from, serviceLocator );
                    case 3019301205: return new eka::ProductPlatform.HostFileControllerProxy( from, serviceLocator );
                    case 3033721759: return new eka::Bl.PurchaseUrlProviderEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 3034221793: return new eka::Bl.ExecutionCallbackProxy( from, serviceLocator );
                    case 3036631997: return new eka::Product.Licensing.LicensingWithAuthenticationRequestProxy( from, serviceLocator );
                    case 3041241070: return new eka::Bl.Reporting.ReportsWriterServiceProxy( from, serviceLocator );
                    // Ksn.Stat.Vpn.SettingsChangesProxy is the only cast case under Ksn. Other Ksn
                    // entries, such as StatisticsSenderProxy at 155171731, take the NativeLayouts
                    // pointers directly.
                    case 3073025706: return new eka::Ksn.Stat.Vpn.SettingsChangesProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 3073684051: return new eka::Bl.ProductLocaleProviderProxy( from, serviceLocator );
                    case 3074636774: return new eka::ProductPlatform.PerformanceMonitorServiceSettingsFacadeProxy( from, serviceLocator );
                    case 3078966072: return new eka::Bl.RequestTierMachineTimeNotSynchronizedHandlerProxy( from, serviceLocator );
                    case 3080015777: return new eka::Ui.UIStarterProxy( from, serviceLocator );
                    case 3082566628: return new eka::Bl.ProductNameByTierProviderProxy( from, serviceLocator );
                    case 3095780452: return new eka::Bl.TicketUpdaterProxy( from, serviceLocator );
                    case 3115296136: return new eka::Ksde.KsdeFacadeConnectionEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 3115974077: return new eka::Ksn.TrustedCertificate.PurchaseCertificateCheckerProxy( from, serviceLocator );
                    case 3120321799: return new eka::Backup.SnapshotView2Proxy( from, serviceLocator );
                    case 3135719722: return new eka::Bl.UiWarmupObserverProxy( from, serviceLocator );
                    case 3140402036: return new eka::Bl.SilentModeControllerProxy( from, serviceLocator );
                    case 3143267056: return new eka::FileEncryption.CryptoArchiveSessionProxy( from, serviceLocator );
                    case 3144974455: return new eka::ProductPlatform.MultiProductNotificationLockGuardProxy( from, serviceLocator );
                    // CancellableProxy sits directly in the aliased namespace, like
                    // OperationResultCallbackProxy, and expands to
                    // NorveVia.Platform.NativeInterop.Eka.CancellableProxy.
                    case 3145775383: return new eka::CancellableProxy( from, serviceLocator );
                    case 3151273961: return new eka::Bl.Activation.ActivationStartHandlerProxy( from, serviceLocator );
                    case 3161389967: return new eka::Bl.VulnerabilityPrevention.PatchManagementProductNotificationFeedbackProxy( from, serviceLocator );
                    case 3167020848: return new eka::Bl.ProtectionResumerProxy( from, serviceLocator );
                    case 3169460081: return new eka::Bl.SecureInputServiceProxy( from, serviceLocator );
                    case 3177963637: return new eka::Product.Facade.ProfileStatisticsMonitorEventsSubscriptionProxy( from, serviceLocator );
                    case 3180605146: return new eka::Antimalware.UnwantedProducts.IgnoredProductControlProxy( from, serviceLocator );
                    case 3181036289: return new eka::Bl.InitModeResetterProxy( from, serviceLocator );
                    case 3190460502: return new eka::ProductPlatform.ErrorReporting.BetaFeedbackReportingServiceProxy( from, serviceLocator );
                    case 3193453276: return new eka::Bl.ProductInformationProviderProxy( from, serviceLocator );
                    case 3203303832: return new eka::Bl.Reporting.ReportsWriterEventsSubscription( from, serviceLocator );
                    case 3224432817: return new eka::Bl.QuarantineOperationsProxy( from, serviceLocator );
                    case 3230807120: return new eka::ProductPlatform.SideBySideProtectionCallbackProxy( from, serviceLocator );
                    case 3244723612: return new eka::Product.EncryptionCommon.RemovableDriveEncryptionEventsSubscription( from, serviceLocator );
                    case 3246350217: return new eka::Klif.SecureTouch.SecureTouchProxy( from, serviceLocator );
                    case 3248748041: return new eka::Bl.ProductModeForceActivationProxy( from, serviceLocator );
                    case 3256684030: return new eka::Ksn.CloudInfo.CloudInfoServiceProxy( from, serviceLocator );
                    case 3259150560: return new eka::Kis.Ui.QrCodePromoProxy( from, serviceLocator );
                    case 3265386772: return new eka::ProductPlatform.SupportTools.SupportInfoCollectorProxy( from, serviceLocator );
                    case 3277007361: return new eka::ProductPlatform.BalloonQueueEventsSubscription( from, serviceLocator );
                    // Bl.Licensing.LicenseChangedEventsSubscription takes cast pointers.
                    // Bl.Licensing.ProductLicensingProxy at 4287515620, in the same namespace,
                    // does not.
                    case 3289021320: return new eka::Bl.Licensing.LicenseChangedEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 3289580525: return new eka::Bl.ZalsalioDataShareUpdateEventsSubscription( from, serviceLocator );
                    case 3292066274: return new eka::ProductPlatform.Ipm.ContentArrayProxy( from, serviceLocator );
                    case 3303679710: return new eka::Product.Ksvla.ViisConnectionStatusProviderProxy( from, serviceLocator );
                    case 3308708180: return new eka::Backup.StorageProxy( from, serviceLocator );
                    case 3324973097: return new eka::ProductPlatform.RestartControlProxy( from, serviceLocator );
                    case 3336765252: return new eka::Bl.ProductStateChangedEventsSubscription( from, serviceLocator );
                    case 3347036337: return new eka::Bl.AutoActivationProxy( from, serviceLocator );
                    case 3353433361: return new eka::ProductPlatform.StandaloneModeProviderProxy( from, serviceLocator );
                    case 3353981431: return new eka::Bl.StartupScenarioManagerEventsSubscription( from, serviceLocator );
                    case 3376987173: return new eka::Kis.Ui.ZalsalioIntegrationServiceProxy( from, serviceLocator );
                    case 3391980707: return new eka::Sw.HeuristicInfoProviderProxy( from, serviceLocator );
                    case 3395183363: return new eka::Bl.ParentalControlLocalTimeZoneHistoryProxy( from, serviceLocator );
                    case 3405229637: return new eka::Product.Kart.Registration.RegistrationStatisticsCollectorProxy( from, serviceLocator );
                    case 3412889889: return new eka::Antimalware.UnwantedProducts.UnwantedProductRegistryProxy( from, serviceLocator );
                    case 3420301336: return new eka::Bl.BrinenoPortalUrlProviderProxy( from, serviceLocator );
                    case 3423524098: return new eka::Bl.IncompatibleSoftwareControllerHandlerProxy( from, serviceLocator );
                    case 3427281649: return new eka::Backup.DraftBackupTaskProviderEventsSubscription( from, serviceLocator );
                    case 3439314722: return new eka::PerformanceTools.RegistryScan.RegistryProblemRepositoryProxy( from, serviceLocator );
                    case 3453618193: return new eka::Ui.Services.SplashScreenProxy( from, serviceLocator );
                    case 3460181667: return new eka::Bl.UiStatUpdatableConfigEventsSubscription( from, serviceLocator );
                    case 3466843142: return new eka::Bl.IncompatibleSoftwareScanningFailedHandlerProxy( from, serviceLocator );
                    case 3470337412: return new eka::Bl.NotificationCenter.ActionsExecuterProxy( from, serviceLocator );
                    case 3475654201: return new eka::ProductPlatform.TraceSettingsProxy( from, serviceLocator );
                    case 3478730220: return new eka::ProductPlatform.FeatureFlagsProxy( from, serviceLocator );
                    // KesPlatform.Licensing.ProductLicensingProxy shares its short name with
                    // Bl.Licensing.ProductLicensingProxy at 4287515620. Only the namespace
                    // separates the two ids' results.
                    case 3484082610: return new eka::KesPlatform.Licensing.ProductLicensingProxy( from, serviceLocator );
                    case 3487490025: return new eka::KesBlTestFacade.KesTestFacadeProxy( from, serviceLocator );
                    case 3510505090: return new eka::Product.Kart.Ksn.KsnTransportProxy( from, serviceLocator );
                    case 3525337955: return new eka::ProductPlatform.Ipm.IpmNewsProviderProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 3525671386: return new eka::Product.Kart.ActivityReport.ActivityReportProxy( from, serviceLocator );
                    case 3535338537: return new eka::Kis.Ui.KlProductDownloaderProxy( from, serviceLocator );
                    case 3539545820: return new eka::Product.Bl.QueuedOdsTaskCheckerProxy( from, serviceLocator );
                    case 3546039926: return new eka::Bl.AbTest.ABTestEventsSubscription( from, serviceLocator );
                    case 3557874953: return new eka::Ksde.KsdeUiNavigatorProxy( from, serviceLocator );
                    case 3567191108: return new eka::BlMock.Kes.HtmlStubProviderProxy( from, serviceLocator );
                    case 3568819757: return new eka::Ksde.KsdeBundleInfoProxy( from, serviceLocator );
                    case 3569977638: return new eka::Antimalware.UnwantedProducts.IgnoredProductCollectionProxy( from, serviceLocator );
                    case 3580277027: return new eka::Bl.PasswordHandlerProxy( from, serviceLocator );
                    case 3592762371: return new eka::Cf.ParentalControl.ApplicationSettingsProxy( from, serviceLocator );
                    case 3599443550: return new eka::ProductPlatform.ProxyVerifierProxy( from, serviceLocator );
                    case 3609647302: return new eka::Bl.HomeDeviceProtection.WirelessWeakSettingsProviderProxy( from, serviceLocator );
                    case 3620697429: return new eka::ProductPlatform.Bl.MachineIdServiceProxy( from, serviceLocator );
                    case 3624396277: return new eka::Product.Ksvla.VirtualMachineInfoProviderProxy( from, serviceLocator );
                    case 3626296076: return new eka::KeyboardAuthorization.InputProcessorFactoryProxy( from, serviceLocator );
                    case 3633703088: return new eka::ProductPlatform.HipsFacade.ApplicationControlSessionFactoryProxy( from, serviceLocator );
                    case 3634005803: return new eka::Bl.Sso.UisTokenProviderProxy( from, serviceLocator );
                    case 3634495778: return new eka::Ksde.KsdeLicenseEventsSubscription( from, serviceLocator );
                    case 3636746700: return new eka::Product.Kart.KesMigration.KesTrialEventsCollectorProxy( from, serviceLocator );
                    case 3638757291: return new eka::TrafficProcessing.ProductFeatures.AntiBanner.AntiBannerInformationProxy( from, serviceLocator );
                    case 3661893718: return new eka::Bl.ProductUpdate.ProductUpdateFacadeProxy( from, serviceLocator );
                    case 3682565559: return new eka::Kis.Ui.WhoCallsPromoChangedEventsSubscription( from, serviceLocator );
                    case 3688089301: return new eka::Product.DiskEncryption.Facade.FdePasswordRequestEventsSubscription( from, serviceLocator );
                    case 3689448466: return new eka::Bl.PasswordGeneratorProxy( from, serviceLocator );
                    case 3690242258: return new eka::SafekidsIntegration.SafeKidsInitializationNotificationProxy( from, serviceLocator );
                    // This AppCore.TaskManager.TaskTypeProxy, outside the V2 namespace, is a cast
                    // case. Its V2 namesake at 2692757248 is not. A request with 3698687659 builds
                    // this class and never the V2 one.
                    case 3698687659: return new eka::AppCore.TaskManager.TaskTypeProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 3724102698: return new eka::Product.PersonalCloudStatusEventsSubscription( from, serviceLocator );
                    case 3735255595: return new eka::Bl.BackupTasksProviderEventsSubscription( from, serviceLocator );
                    case 3747676185: return new eka::Bl.Activation.ActivationRequiredFormHandlerProxy( from, serviceLocator );
                    case 3749765519: return new eka::Ui.SkinStorageProxy( from, serviceLocator );
                    case 3767534215: return new eka::ProductPlatform.Bl.Statistics.Ipm.IpmStatisticsProxy( from, serviceLocator );
                    case 3787797398: return new eka::BlMock.ResolverMetadataProviderProxy( from, serviceLocator );
                    case 3792958345: return new eka::Product.Kart.KesMigration.KesKartMigrationDistributiveEventsSubscription( from, serviceLocator );
                    case 3795059251: return new eka::Ipm.FilteringParamsUpdaterProxy( from, serviceLocator );
                    case 3799470767: return new eka::ProductPlatform.NotificationSettingsFacadeFactoryProxy( from, serviceLocator );
                    case 3807179772: return new eka::ProductPlatform.MultiProductNotificationLockProxy( from, serviceLocator );
                    case 3807483855: return new eka::Bl.LicenseNameInfoProviderProxy( from, serviceLocator );
                    case 3815066579: return new eka::Ksn.Facade.Hips.AsyncFileInfoRequesterProxy( from, serviceLocator );
                    case 3829022196: return new eka::Antimalware.PatchManagement.BlockingProcessCollectionProxy( from, serviceLocator );
                    case 3832158860: return new eka::Ksde.KisLicenseStatusCheckerProxy( from, serviceLocator );
                    case 3842521949: return new eka::Bl.FilteredTaskEventsSubscriptionProxy( from, serviceLocator );
                    case 3845152868: return new eka::Bl.ProtectionScore.ProtectionScoreEventsSubscription( from, serviceLocator );
                    case 3846431172: return new eka::AppCtrl.Facade.Product.Ui.ApplicationInfoProviderProxy( from, serviceLocator );
                    case 3869841819: return new eka::AppCore.Facade.MonitoringTaskStateEventsSubscriptionProxy( from, serviceLocator );
                    case 3879570428: return new eka::Bl.Activation.ActivationErrorHandlerProxy( from, serviceLocator );
                    case 3882547008: return new eka::Product.Certificates.SystemStoreTraitsProviderProxy( from, serviceLocator );
                    case 3887909162: return new eka::Bl.DebuggingMechanismsFacadeEventsSubscription( from, serviceLocator );
                    case 3902860407: return new eka::Bl.BackupTasksProviderProxy( from, serviceLocator );
                    case 3904051706: return new eka::Ui.Services.ProductControllerProxy( from, serviceLocator );
                    case 3905504433: return new eka::Ipm.IpmExtendLicenseContentProviderProxy( from, serviceLocator );
                    case 3915263987: return new eka::Bl.TrialReactivateInfoProviderProxy( from, serviceLocator );
                    case 3927689764: return new eka::BlTestFacade.KisTestFacadeProxy( from, serviceLocator );
                    case 3929320559: return new eka::TrafficProcessing.ProductFeatures.Dnt.DntInformationProxy( from, serviceLocator );
                    case 3934344456: return new eka::Bl.PurchaseActionProxy( from, serviceLocator );
                    case 3936083269: return new eka::Bl.HomeDeviceProtection.HomeNetworkManagerEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 3936230398: return new eka::PerformanceTools.LargeFilesUpdateEventsSubscription( from, serviceLocator );
                    case 3940775518: return new eka::AvpInstaller.AvpInstallerProxy( from, serviceLocator );
                    case 3942620466: return new eka::Bl.AbTest.ABTestControlProxy( from, serviceLocator );
                    case 3952917146: return new eka::Product.ApplicationControlProxy( from, serviceLocator );
                    case 3960637724: return new eka::PerformanceTools.JunkFiles.JunkFileRepositoryProxy( from, serviceLocator );
                    case 3961570748: return new eka::ProductPlatform.UINotificationQueueEventsSubscription( from, serviceLocator );
                    // OnDemandTaskProxy takes cast pointers, as do OnDemandTaskSessionProxy and
                    // OnDemandTaskManagerProxy. OnDemandTaskSessionControllerProxy, in the same
                    // namespace, does not.
                    case 3965064929: return new eka::AppCore.Facade.OnDemandTaskProxy( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 3968675022: return new eka::Bl.InitModeFirstWindowInfoProxy( from, serviceLocator );
                    case 3974734126: return new eka::WebControlTask.TestAccessProxyProxy( from, serviceLocator );
                    case 3976145497: return new eka::Bl.SkippedBalloonsProxy( from, serviceLocator );
                    case 3978751892: return new eka::Ui.ShellexManagerProxy( from, serviceLocator );
                    // AsyncOperationControllerProxy sits directly in the aliased namespace,
                    // alongside CancellableProxy and OperationResultCallbackProxy.
                    case 4018196012: return new eka::AsyncOperationControllerProxy( from, serviceLocator );
                    case 4027881894: return new eka::AppCore.Facade.MonitoringTaskManagerProxy( from, serviceLocator );
                    case 4032846874: return new eka::Ksn.Statistics.StatisticsSendCheckerProxy( from, serviceLocator );
                    case 4042073761: return new eka::Bl.VulnerabilityPrevention.UnwantedBlockingApplicationsMonitorEventsSubscription( from, serviceLocator );
                    case 4053388863: return new eka::Bl.MarketplaceContentManagerProxy( from, serviceLocator );
                    case 4062491241: return new eka::Bl.CryptoManager.CryptoManagerProxy( from, serviceLocator );
                    case 4067615952: return new eka::Product.Component.Mdr.MdrBlobStateEventsSubscription( from, serviceLocator );
                    case 4067655124: return new eka::Bl.Reporting.ActivityReportEventsSubscription( from, serviceLocator );
                    case 4072885875: return new eka::Product.KsnAgreementRequstBreakerEventsSubscription( from, serviceLocator );
                    case 4073792494: return new eka::Bl.MicControlProcessTerminatorProxy( from, serviceLocator );
                    case 4078529835: return new eka::Product.Facade.Tray.SimplifiedModeEventsSubscription( from, serviceLocator );
                    case 4081767888: return new eka::Bl.BrowserPluginsInfoProviderProxy( from, serviceLocator );
                    case 4092295959: return new eka::BlTestFacade.WifiMockFacadeProxy( from, serviceLocator );
                    case 4094228214: return new eka::Bl.MarketplaceEntryPointManagerProxy( from, serviceLocator );
                    case 4105388563: return new eka::Bl.UcpRegistrationAlertProxy( from, serviceLocator );
                    case 4107218944: return new eka::Product.Component.Mdr.MdrBlobKeeperProxy( from, serviceLocator );
                    case 4108593330: return new eka::Ui.SystemShutdownBlockerProxy( from, serviceLocator );
                    // This starts three consecutive cast cases, 4110545457, 4160241887 and
                    // 4169036332. Each retypes the same two addresses as global::eka pointers
                    // before construction.
                    case 4110545457: return new eka::Licensing.Agreements.AcceptanceFactChangedEventSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 4160241887: return new eka::Bl.Kfa.Licensing.KfaLicenseTransformEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 4169036332: return new eka::Bl.HomeDeviceProtection.HomeDeviceSearcherEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 4206670656: return new eka::TrafficProcessing.TrafficMonitor.Config.UpdatableExcludesViewProxy( from, serviceLocator );
                    case 4214361493: return new eka::AppCore.TaskManager.V2.StateChangeRequestCompletionCallbackProxy( from, serviceLocator );
                    case 4218931001: return new eka::Bl.RequestTierControllerProxy( from, serviceLocator );
                    case 4224922431: return new eka::Bl.HomeDeviceProtection.OpenPortsScannerEventsSubscription( (global::eka.IObject*)from, (global::eka.IServiceLocator*)serviceLocator );
                    case 4227729279: return new eka::AppCtrl.AvstreamMonitor.AccessControlProxy( from, serviceLocator );
                    case 4235362941: return new eka::Kis.TicketRefreshSchedulerProxy( from, serviceLocator );
                    case 4242822670: return new eka::Bl.AgreementsPathExProxy( from, serviceLocator );
                    case 4254364595: return new eka::Bl.HomeDeviceProtection.HomeDeviceSearcherProxy( from, serviceLocator );
                    case 4278743620: return new eka::Bl.ProductUpdate.ErrorReportNotificationsSubscription( from, serviceLocator );
                    case 4286116074: return new eka::Bl.RequestTierSuccessHandlerProxy( from, serviceLocator );
                    case 4286326124: return new eka::ProductPlatform.Bl.ProtectionStateProxy( from, serviceLocator );
                    // This Bl.Licensing.ProductLicensingProxy is reached only by 4287515620. The
                    // KesPlatform.Licensing type with the same short name answers to 3484082610.
                    case 4287515620: return new eka::Bl.Licensing.ProductLicensingProxy( from, serviceLocator );
                    // 4291294059 is the largest id in the table, 3673236 below uint.MaxValue
                    // (4294967295). Any larger value falls through to the default branch.
                    case 4291294059: return new eka::Bl.DefaultCodeInfoProviderProxy( from, serviceLocator );
                    // This branch is reached only with a non-null locator and an id that matches
                    // no label. The message shows the id in uppercase hex with no padding: id 255
                    // gives "struct with id 0xFF" and id 10 gives "struct with id 0xA".
                    default: throw new global::System.NotSupportedException( $"struct with id 0x{id:X}" );
                }
            }
            // Reached only when serviceLocator is null, because every path through the switch
            // either returns or throws.
            throw new global::System.ArgumentException( "failed: serviceLocator" );
        }
    }
