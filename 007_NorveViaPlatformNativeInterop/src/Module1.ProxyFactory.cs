/*
 * Turns a numeric interface id coming from native code into a new managed wrapper built around two
 * native pointers: the object pointer `from` and the service locator pointer. CreateProxy is the
 * single entry point. It rejects a null locator first, then switches on the id and constructs
 * exactly one wrapper type for each recognised id, passing both pointers on unchanged. Nothing is
 * cached or shared between calls, so every call allocates a new instance, even for a pointer and
 * id seen before. An unrecognised id ends in NotSupportedException, so a new wrapper type becomes
 * reachable only once a case with its id is added here.
 */
using System;
using System.Linq;

internal partial class Module1
{
    /// <summary>
    /// Callers get the wrapper typed as IUnknownInterface and must cast it to the concrete type to
    /// reach its own members; a wrong id therefore surfaces only at that cast. The method is unsafe
    /// only because its parameters are raw pointers. It never dereferences them itself, and `from`
    /// is not checked for null, so a null `from` reaches the wrapper constructor as is. `id` is a
    /// uint, which is what lets the case values above 2147483647 further down compile as constants.
    /// </summary>
    unsafe internal static NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface CreateProxy(NativeLayouts.IObject* from, uint id, NativeLayouts.IServiceLocator* serviceLocator)
    {
        // The locator check runs before any id lookup, so a null locator always ends in the
        // ArgumentException at the bottom, even for an id that would otherwise reach the default
        // branch. The `if` has no braces; its body is the whole switch. Every case returns and the
        // default throws, so control reaches the final throw only when serviceLocator is null.
        if (serviceLocator != null)
            switch (id)
            {
                // Each case matches one exact id, with no ranges or masks, and the cases are not
                // in ascending order. The compiler builds the lookup from the constants, so a
                // case's position in the list has no effect on which one matches. C# rejects two
                // case labels with the same value, so an id can never map to two types. Example: a
                // call with id 29603070 and a non-null locator returns a new
                // CommonActionsExecuterProxy that holds exactly the `from` and serviceLocator the
                // caller passed.
                case 29603070:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.NotificationCenter.CommonActionsExecuterProxy(from, serviceLocator);
                // At 1506901 this is the smallest id in the switch.
                // HybridActivationSuccessHandlerProxy is a separate type from
                // ActivationSuccessHandlerProxy at 611522909 in the same BusinessLayer.Activation
                // namespace, so the two ids must not be swapped.
                case 1506901:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.HybridActivationSuccessHandlerProxy(from, serviceLocator);
                // The wrapper sits directly under ProductPlatform and is built the same way as
                // every other case: the two pointers go straight into its constructor, with no
                // conversion or lookup here.
                case 12486631:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettingsApplierProxy(from, serviceLocator);
                // The type name uses the singular "EventSubscription". It shares a stem with
                // ProductFeatureProviderProxy at 645159760, but the two are distinct types with
                // distinct ids, and a caller casting one to the other would fail.
                case 24346462:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductFeatureProviderEventSubscription(from, serviceLocator);
                // PurchaseUrlProviderProxy has a sibling named
                // PurchaseUrlProviderEventsSubscription at 3033721759. Each gets its own id and
                // its own wrapper, so supporting one of them does not make the other
                // constructible.
                case 25736062:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.PurchaseUrlProviderProxy(from, serviceLocator);
                // This BusinessLayer RestartControlFacadeProxy differs from
                // ProductPlatform.RestartControlProxy at 3324973097 and from the
                // GuiRestartControlEventsSubscription case. Only the exact id decides which of
                // them is built.
                case 31441258:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.RestartControlFacadeProxy(from, serviceLocator);
                // Three Ksde wrappers carry the KsdeFacade stem: this adapter,
                // KsdeFacadeProviderProxy at 1762139262 and KsdeFacadeConnectionEventsSubscription
                // at 3115296136, each under its own id.
                case 33547043:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeFacadeAdapterProxy(from, serviceLocator);
                // SelfDefenceControlFacadeProxy in BusinessLayer is unrelated, as far as this
                // switch is concerned, to Avpmain.SelfDefenceControlProxy at 1927306443. The names
                // are similar, but the types and ids are separate.
                case 47665248:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.SelfDefenceControlFacadeProxy(from, serviceLocator);
                // Product.Facade.ProductStateEventsSubscription is distinct from
                // BusinessLayer.ProductStateChangedEventsSubscription at 3336765252 and from
                // Product.Facade.ProductStateProviderProxy at 2894240812.
                case 66557872:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.ProductStateEventsSubscription(from, serviceLocator);
                // Product.Licensing.TrialCodeProviderProxy has the same simple name as
                // BusinessLayer.TrialCodeProviderProxy at 1578881744. The fully qualified names
                // keep the two apart; importing both namespaces and shortening the names would
                // make them ambiguous to the compiler.
                case 67451465:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Licensing.TrialCodeProviderProxy(from, serviceLocator);
                // At 108488434 this id sits between 67451465 and 80416037, which shows that list
                // order does not follow id order and does not matter for matching.
                // IgnoredUpdateCollectionProxy belongs to an IgnoredUpdate group in
                // Antimalware.PatchManagement whose other members have ids 1185151266, 1332814055
                // and 1485303313.
                case 108488434:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IgnoredUpdateCollectionProxy(from, serviceLocator);
                // The wrapper lives in its own BusinessLayer.FeatureFeedback namespace. Like all
                // other cases it receives the locator unchanged, so it can only be built after the
                // null check above has passed.
                case 80416037:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.FeatureFeedback.NhdpFeatureFeedbackSenderProxy(from, serviceLocator);
                // InternetStateEventsSubscription and NetworkStateEventsSubscription (1060920228)
                // share the NetworkStateProvider namespace but are separate types under separate
                // ids.
                case 90630494:
                    return new NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.InternetStateEventsSubscription(from, serviceLocator);
                // Kis.Ui.ProductInfoProviderProxy is one of several similarly named wrappers.
                // BusinessLayer.ProductInformationProviderProxy (3193453276) and
                // Product.Facade.Tray.ProductInformationProxy (1020785541) are different types.
                case 93913814:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ProductInfoProviderProxy(from, serviceLocator);
                // The case yields the single wrapper in the Product.Nsb namespace. No other case
                // in this switch targets that namespace.
                case 102486088:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Nsb.NsbFacadeProxy(from, serviceLocator);
                // FeedbackSenderProxy and UserExperienceProxy (1191990712) both live in
                // SafeBanking.UserExperience and are reached through different ids.
                case 109609362:
                    return new NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.FeedbackSenderProxy(from, serviceLocator);
                // The wrapper sits directly under Product. A new instance is made per call, so two
                // calls with the same `from` give two distinct managed objects over one native
                // pointer.
                case 114897147:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.CryptoModuleTypeProviderProxy(from, serviceLocator);
                // The wrapper comes from KiskesCommon. That namespace also supplies
                // SecureDesktopLauncherProxy, ThreatOperationsProxy and
                // TemporaryPasswordSettingsProxy under their own ids.
                case 119723919:
                    return new NorveVia.Platform.NativeInterop.Eka.KiskesCommon.QbUserFacadeProxy(from, serviceLocator);
                // Three account-info wrappers are easy to mix up: MyAccountInfoProviderProxy here,
                // UcpAccountInfoProviderProxy at 642241043 and UserAccountInfoProviderProxy at
                // 1059542094.
                case 120488227:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.MyAccountInfoProviderProxy(from, serviceLocator);
                // Id 137628055 appears before 121705536. SimplifiedModeControllerProxy pairs by
                // name with SimplifiedModeEventsSubscription at 4078529835 in the same
                // Product.Facade.Tray namespace.
                case 137628055:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.SimplifiedModeControllerProxy(from, serviceLocator);
                // ActiveLicenseRemoverProxy is built like every other case, with the same two
                // arguments, so its constructor must accept exactly an IObject pointer followed by
                // an IServiceLocator pointer.
                case 121705536:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ActiveLicenseRemoverProxy(from, serviceLocator);
                // The events type here has a provider counterpart,
                // BrowserPluginsInfoProviderProxy, at 4081767888.
                case 124291879:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.BrowserPluginsInfoEventsSubscription(from, serviceLocator);
                // The wrapper is under BusinessLayer.Upgrade, the only case drawing from that
                // namespace.
                case 126720325:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Upgrade.ProductSettingsUpgraderProxy(from, serviceLocator);
                // IpmNotificationsSuppressorProxy sits in BusinessLayer, not in
                // ProductPlatform.Ipm, where most other Ipm-named wrappers live.
                case 127919507:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.IpmNotificationsSuppressorProxy(from, serviceLocator);
                // Two sleep-related wrappers share ProductPlatform.Bl: this
                // SleepPostponementControllerProxy and SystemSleepModePostponerProxy at
                // 2293552642.
                case 144192004:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.SleepPostponementControllerProxy(from, serviceLocator);
                // 153473982 and the next id, 153486710, differ by only 12728, yet matching is
                // exact, so nearby values imply nothing. RollbackAvailabilityProviderProxy has an
                // events counterpart at 1922634222.
                case 153473982:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Update.RollbackAvailabilityProviderProxy(from, serviceLocator);
                // IpmBriefStateEventsSubscription pairs by name with IpmBriefStateProviderProxy at
                // 1282011047.
                case 153486710:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.IpmBriefStateEventsSubscription(from, serviceLocator);
                // Ksn.Statistics supplies both this StatisticsSenderProxy and
                // StatisticsSendCheckerProxy at 4032846874.
                case 155171731:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.StatisticsSenderProxy(from, serviceLocator);
                // Three StartupScenario wrappers exist: this state manager,
                // StartupScenarioStateHolderProxy at 974005167 and
                // StartupScenarioManagerEventsSubscription at 3353981431.
                case 158462650:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.StartupScenarioStateManagerProxy(from, serviceLocator);
                // Id 166871858 is placed before the smaller 159554007. HybridLicensing also
                // supplies MigrationScenarioBackstageProxy at 1450371132.
                case 166871858:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HybridLicensing.ReactivationControllerProxy(from, serviceLocator);
                // The PatchManagement wrappers are split between two namespaces,
                // Watchdog.PatchManagement and Antimalware.PatchManagement. When a new
                // patch-related case is added, the namespace in the type name has to match the
                // intended type.
                case 159554007:
                    return new NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.AvailablePatchesStorageProxy(from, serviceLocator);
                // BrowserMonitorProxy is one of several SafeBanking wrappers; others sit in
                // SafeBanking.Credentials, SafeBanking.SafeBrowser and SafeBanking.UserExperience.
                case 160464402:
                    return new NorveVia.Platform.NativeInterop.Eka.SafeBanking.BrowserMonitorProxy(from, serviceLocator);
                // Product.Subsystem.Reporting also provides ReportCleanerProxy at 1658206168. A
                // different ReportCleanerProxyProxy, with a doubled suffix, lives in
                // KiskesCommon.Ui.Facade.
                case 162513321:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportInfoProviderProxy(from, serviceLocator);
                // Viis has a session factory here and a session facade at 603592388. These are
                // different types despite the similar names.
                case 165680752:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.ClientSessionFactoryProxy(from, serviceLocator);
                // KsdeDownloadEventsSubscription lives in Kis.Ui, not in the Ksde namespace, so
                // grouping wrappers by name prefix would misplace it.
                case 168699832:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KsdeDownloadEventsSubscription(from, serviceLocator);
                // UiSessionsUsageControllerProxy sits directly under ProductPlatform and is
                // created once per call, like every other wrapper.
                case 183928635:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.UiSessionsUsageControllerProxy(from, serviceLocator);
                // WeakSettingsPerUserFacade has three forms with separate ids: this proxy, a
                // factory proxy at 451179378 and an events subscription at 2054305421.
                case 192525728:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.WeakSettings.WeakSettingsPerUserFacadeProxy(from, serviceLocator);
                // The policy wrapper names both Kis and Ksde but is in BusinessLayer.
                case 200270358:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.KisKsdeIntegrationPolicyProxy(from, serviceLocator);
                // Id 251051971 is out of sequence, ahead of 209905504.
                // AppCore.TaskManager.V2.TaskSessionProxy differs from
                // AppCore.Facade.OnDemandTaskSessionProxy at 1146840198.
                case 251051971:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskSessionProxy(from, serviceLocator);
                // CurrentTimeProviderProxy is the only case from Ksn.TimeControl.
                case 209905504:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksn.TimeControl.CurrentTimeProviderProxy(from, serviceLocator);
                // Product.Kart.Registration supplies this path provider and also
                // RegistrationProgressNotificationsProxy, RegistrationEventsSubscription,
                // RegistrationFacadeProxy and RegistrationStatisticsCollectorProxy under their own
                // ids.
                case 224213256:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.RegistrationPagePathProviderProxy(from, serviceLocator);
                // CredentialsDataCleanerProxy is the only case from SafeBanking.Credentials.
                case 231507907:
                    return new NorveVia.Platform.NativeInterop.Eka.SafeBanking.Credentials.CredentialsDataCleanerProxy(from, serviceLocator);
                // UiTechnicalStatisticsControlProxy and UiStatisticsControlProxy (1787267019)
                // share ProductPlatform.Bl.FeatureUsage but are separate types.
                case 232823713:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.UiTechnicalStatisticsControlProxy(from, serviceLocator);
                // Sw supplies this events wrapper and HeuristicInfoProviderProxy at 3391980707.
                case 256860134:
                    return new NorveVia.Platform.NativeInterop.Eka.Sw.HeuristicInfoProviderEventsSubscription(from, serviceLocator);
                // KlProductDownloadEventsSubscription pairs by name with KlProductDownloaderProxy
                // at 3535338537 in Kis.Ui.
                case 257255648:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductDownloadEventsSubscription(from, serviceLocator);
                // OperationResultCallbackProxy sits in the root Eka namespace, as do
                // CancellableProxy, AsyncOperationControllerProxy and ServiceLocator. It is not
                // the same type as WeakSettingsOperationResultProxy at 1989088190.
                case 273042707:
                    return new NorveVia.Platform.NativeInterop.Eka.OperationResultCallbackProxy(from, serviceLocator);
                // The "2" is part of the type name. DetectedCompromisedAccountsStorageProxy at
                // 1175307918 is a separate type with its own id.
                case 278076908:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UserAccountsCheck.DetectedCompromisedAccountsStorage2Proxy(from, serviceLocator);
                // The uninstall survey has a notifier here and a statistics wrapper at 1447257648.
                case 285315141:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UninstallSurveyNotifierProxy(from, serviceLocator);
                // Id 339544095 appears before 294912370. The factory proxy here is distinct from
                // AuthorizationControllerProxy at 2076218235 in KeyboardAuthorization.
                case 339544095:
                    return new NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.AuthorizationControllerFactoryProxy(from, serviceLocator);
                // UserActionsCollectorProxy is one of the Antimalware.UnwantedProducts wrappers
                // reached through this switch.
                case 294912370:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.UserActionsCollectorProxy(from, serviceLocator);
                // Several IncompatibleSoftware wrappers live in BusinessLayer: scanner handler,
                // remove scenario, scanning reboot and failed handlers, controller handler and an
                // interactive scanner scenario, each under its own id.
                case 296706617:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.IncompatibleSoftwareScannerHandlerProxy(from, serviceLocator);
                // CryptoArchiveEventsSubscription is in Product.Facade.Tray, while
                // FileEncryption.CryptoArchiveSessionProxy at 3143267056 is a separate type.
                case 303753723:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.CryptoArchiveEventsSubscription(from, serviceLocator);
                // The wrapper is under ProductPlatform.ProductStates, the only case from that
                // namespace.
                case 331200849:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates.ProductStateReaderProxy(from, serviceLocator);
                // MarketplaceNotificationsManagerProxy is one of several Marketplace wrappers in
                // BusinessLayer. The others are status, offer licenses cache, content manager and
                // entry point manager.
                case 391363781:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.MarketplaceNotificationsManagerProxy(from, serviceLocator);
                // PrimaryLicenseChangedEventsSubscription in ProductPlatform.Licensing is distinct
                // from BusinessLayer.Licensing.LicenseChangedEventsSubscription at 3289021320.
                case 394907478:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.PrimaryLicenseChangedEventsSubscription(from, serviceLocator);
                // The local time zone manager here has a history counterpart at 3395183363.
                case 398472945:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ParentalControlLocalTimeZoneManagerProxy(from, serviceLocator);
                // RequestTier wrappers in BusinessLayer span many ids: error, connection error,
                // machine-time, success and plain handlers, and a controller. Each one needs its
                // exact id.
                case 398754694:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.RequestTierErrorHandlerProxy(from, serviceLocator);
                // Id 437534383 sits before 411052104 in the list. Because the switch is an
                // exact-value lookup, such placement has no effect.
                case 437534383:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.SystemProxyCredentialsManagerProxy(from, serviceLocator);
                // CategoryRankProviderProxy joins the Antimalware.UnwantedProducts group.
                case 411052104:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.CategoryRankProviderProxy(from, serviceLocator);
                // KsdeInstallationServiceProxy, in Kis.Ui, has a state events counterpart at
                // 710925523.
                case 412457176:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KsdeInstallationServiceProxy(from, serviceLocator);
                // CertificateFacadeProxy belongs to Product.Ksvla.Viis, along with the client
                // session factory and facade wrappers.
                case 423916554:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.CertificateFacadeProxy(from, serviceLocator);
                // The checker is in Product.Ksvla. The same namespace also holds the Svm and Viis
                // connection status wrappers.
                case 435758260:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.UpdateTaskWasEverCompletedCheckerProxy(from, serviceLocator);
                // BasesGracePeriodEventsSubscription pairs by name with
                // BasesGracePeriodProviderProxy at 728499594.
                case 443349612:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.BasesGracePeriodEventsSubscription(from, serviceLocator);
                // Three product name wrappers exist: these events, ProductNameInfoProviderProxy at
                // 1194376239 and BusinessLayer.ProductNameByTierProviderProxy at 3082566628.
                case 449900839:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ProductNameEventsSubscription(from, serviceLocator);
                // A factory proxy for WeakSettingsPerUserFacade, separate from the facade proxy at
                // 192525728.
                case 451179378:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.WeakSettings.WeakSettingsPerUserFacadeFactoryProxy(from, serviceLocator);
                // ThreatsInfoProviderProxy sits directly under Antimalware, while
                // ThreatEnumerationProxy and ThreatRegistryProxy live in Antimalware.Facade.
                case 469153478:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatsInfoProviderProxy(from, serviceLocator);
                // Id 500633484 is placed ahead of 477709209. TaskManagerProxy is in
                // AppCore.TaskManager.V2.
                case 500633484:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskManagerProxy(from, serviceLocator);
                // WifiProtection.TaskSettingsConfigurationProxy and
                // SafeBanking.TaskSettingsConfiguratorProxy at 778328510 differ only in the end of
                // the name and in namespace.
                case 477709209:
                    return new NorveVia.Platform.NativeInterop.Eka.WifiProtection.TaskSettingsConfigurationProxy(from, serviceLocator);
                // The type name uses singular "EventSubscription". Its info counterpart,
                // LicenseAccountBasedChangeInfoProviderProxy, is at 659704276.
                case 486716764:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.LicenseAccountBasedChangeEventSubscription(from, serviceLocator);
                // BadUsbStateEventsSubscription is the only BadUsb case.
                case 492189167:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.BadUsbStateEventsSubscription(from, serviceLocator);
                // RollbackInfoProviderProxy in Antimalware is unrelated by type to the
                // Product.Update rollback availability wrappers.
                case 498344000:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.RollbackInfoProviderProxy(from, serviceLocator);
                // The wrapper comes from ControlFeatures; the ParentalControl wrappers sit in the
                // sub-namespace ControlFeatures.ParentalControl.
                case 516746902:
                    return new NorveVia.Platform.NativeInterop.Eka.ControlFeatures.PrimaryDomainGetterProxy(from, serviceLocator);
                // RebrandingConfigurationProviderProxy is constructed with the same pointer pair
                // as every other wrapper.
                case 519093722:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.RebrandingConfigurationProviderProxy(from, serviceLocator);
                // The report state provider is under KiskesCommon.Ui.Facade.
                case 524763518:
                    return new NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade.ReportStateProviderProxy(from, serviceLocator);
                // 547571721 and 547875198 are close in value, but the 577611342 case is listed
                // between them. Listing order is irrelevant.
                case 547571721:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioDownloadEventsSubscription(from, serviceLocator);
                // OutdatedProductUpdateLauncherProxy belongs to
                // BusinessLayer.VulnerabilityPrevention, which holds a dozen related launchers,
                // monitors and feedback wrappers under separate ids.
                case 577611342:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.OutdatedProductUpdateLauncherProxy(from, serviceLocator);
                // ThreatEventsSubscription sits directly under Antimalware.
                case 547875198:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatEventsSubscription(from, serviceLocator);
                // The scan state events here pair by name with WeakSettingsScanManagerProxy at
                // 2622780934.
                case 548040067:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.WeakSettings.WeakSettingsScanStateEventsSubscription(from, serviceLocator);
                // Backup.Facade.HdhmTask supplies this controller and BackupTaskFactoryProxy at
                // 705403835.
                case 560996346:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.BackupTaskControllerProxy(from, serviceLocator);
                // The device control facade has a device state events counterpart at 2657708201.
                case 577223745:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.DeviceControlFacadeProxy(from, serviceLocator);
                // WiFiProtectionStateEventsSubscription pairs by name with
                // WiFiProtectionStateProviderProxy at 1336310183 in Ksde.InterproductFacade.
                case 583496132:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WiFiProtectionStateEventsSubscription(from, serviceLocator);
                // 590199810 and the next id, 590221212, differ by 21402. They map to unrelated
                // types in Backup and KiskesCommon.
                case 590199810:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.RestorableFilesViewProxy(from, serviceLocator);
                // The secure desktop launcher is in KiskesCommon. Its id sits just above the
                // RestorableFilesView one, but only exact equality matters.
                case 590221212:
                    return new NorveVia.Platform.NativeInterop.Eka.KiskesCommon.SecureDesktopLauncherProxy(from, serviceLocator);
                // The Viis client session facade is separate from the client session factory at
                // 165680752.
                case 603592388:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.ClientSessionFacadeProxy(from, serviceLocator);
                // The plain activation success handler. The hybrid variant is at 1506901.
                case 611522909:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.ActivationSuccessHandlerProxy(from, serviceLocator);
                // Id 645159760 is listed before 619644831. The events counterpart of this provider
                // is at 24346462.
                case 645159760:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductFeatureProviderProxy(from, serviceLocator);
                // PortableVolumeUnlockAccessProxy is one of the FileEncryption wrappers; the
                // others are portable mode, facade and crypto archive session.
                case 619644831:
                    return new NorveVia.Platform.NativeInterop.Eka.FileEncryption.PortableVolumeUnlockAccessProxy(from, serviceLocator);
                // Watchdog.PatchManagement supplies a KsnAgreement text reader here, plus
                // KsnApproval storage writer, reader and factory wrappers at 638568869, 2106628123
                // and 1586300035.
                case 626654791:
                    return new NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.KsnAgreementTextReaderProxy(from, serviceLocator);
                case 638568869:
                    return new NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.KsnApprovalStorageWriterProxy(from, serviceLocator);
                // UcpAccountInfoProviderProxy has a change events counterpart,
                // UcpAccountInfoChangedEventSubscription, at 719336652.
                case 642241043:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UcpAccountInfoProviderProxy(from, serviceLocator);
                // HomeDeviceRegistryProxy pairs by name with HomeDeviceRegistryEventsSubscription
                // at 2786965830.
                case 656631350:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HomeDeviceProtection.HomeDeviceRegistryProxy(from, serviceLocator);
                // The info provider counterpart to the account-based change events at 486716764.
                case 659704276:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.LicenseAccountBasedChangeInfoProviderProxy(from, serviceLocator);
                // SsoOptionsAvailabilityProviderProxy is in BusinessLayer, while
                // UisTokenProviderProxy sits in BusinessLayer.Sso.
                case 661525991:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.SsoOptionsAvailabilityProviderProxy(from, serviceLocator);
                // ProductPlatform.HipsFacade holds this settings wrapper, an application control
                // session at 1958111260, its factory at 3633703088 and ProcessControllerProxy.
                case 661807653:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.ApplicationControlSettingsProxy(from, serviceLocator);
                // Id 711092313 precedes 676206751 here.
                case 711092313:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ParamResolverProxy(from, serviceLocator);
                // UINotificationQueueProxy has an events counterpart at 3961570748. Note the
                // capital "UI" in both names.
                case 676206751:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.UINotificationQueueProxy(from, serviceLocator);
                // The backup task factory is the sibling of the controller at 560996346.
                case 705403835:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.BackupTaskFactoryProxy(from, serviceLocator);
                // A third WeakSettings events type, separate from the scan state and per-user
                // facade events.
                case 706678171:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.WeakSettings.WeakSettingsAutoDetectionStateEventsSubscription(from, serviceLocator);
                // Kis.Ui state events for the Ksde installation, separate from the installation
                // service at 412457176.
                case 710925523:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KsdeInstallationStateEventsSubscription(from, serviceLocator);
                // The Svm connection status events pair by name with the provider at 773272663.
                case 717981797:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.SvmConnectionStatusEventsSubscription(from, serviceLocator);
                // The type name uses singular "EventSubscription", like a few other events types.
                // The suffixes vary across this switch, so no rule can be drawn from the name
                // ending.
                case 719336652:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UcpAccountInfoChangedEventSubscription(from, serviceLocator);
                // "Subscriptions" here is part of an AntiBanner settings type name; it is not an
                // events subscription wrapper.
                case 726219784:
                    return new NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.SubscriptionsSettingsProxy(from, serviceLocator);
                // The grace period provider, counterpart to the events at 443349612.
                case 728499594:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.BasesGracePeriodProviderProxy(from, serviceLocator);
                // Id 754428912 is out of order. NotificationSettingsProviderProxy differs from
                // NotificationSettingsFacadeProxy at 1581142551 and its factory at 3799470767.
                case 754428912:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSettingsProviderProxy(from, serviceLocator);
                // IpmUserPreferences comes in three forms: this proxy, a persistent storage proxy
                // at 970344219 and an events subscription at 1863117580.
                case 733154021:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPreferencesProxy(from, serviceLocator);
                // TrialPreinstalledCodeActivationProxy is one of the preinstalled code wrappers,
                // along with PreinstalledCodeWriterProxy and PreinstalledCodeInfoProviderProxy.
                case 744186786:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.TrialPreinstalledCodeActivationProxy(from, serviceLocator);
                case 744952433:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.UnwantedBrowserExtensionUninstallLauncherProxy(from, serviceLocator);
                // The optional form handler here has a required form counterpart at 3747676185.
                case 754119378:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.ActivationOptionalFormHandlerProxy(from, serviceLocator);
                case 763253823:
                    return new NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.SecureDesktopBackdoorProxy(from, serviceLocator);
                // FaviconDownloaderProxy is built with the same pointer pair; whatever it needs
                // from the locator is resolved inside its own constructor or members, not here.
                case 763442279:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.FaviconDownloaderProxy(from, serviceLocator);
                // ErrorReportingServiceProxy is separate from BetaFeedbackReportingServiceProxy at
                // 3190460502 in the same ProductPlatform.ErrorReporting namespace.
                case 767492057:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingServiceProxy(from, serviceLocator);
                // The Svm connection status provider pairs with the events at 717981797.
                case 773272663:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.SvmConnectionStatusProviderProxy(from, serviceLocator);
                // Id 853543122 is placed before 778328510.
                case 853543122:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.UiNavigationControllerProxy(from, serviceLocator);
                case 778328510:
                    return new NorveVia.Platform.NativeInterop.Eka.SafeBanking.TaskSettingsConfiguratorProxy(from, serviceLocator);
                // PersonalCloudStatusProviderProxy pairs by name with
                // PersonalCloudStatusEventsSubscription at 3724102698.
                case 805147788:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.PersonalCloudStatusProviderProxy(from, serviceLocator);
                // The preinstalled code writer has an info provider counterpart at 2994897436.
                case 813356375:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.PreinstalledCodeWriterProxy(from, serviceLocator);
                case 843384166:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.BasesInfoProviderProxy(from, serviceLocator);
                // Ui.Services.MemoryControl supplies this prefetcher and IdleModeManagerProxy at
                // 1074896380.
                case 878036417:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.MemoryPrefetcherProxy(from, serviceLocator);
                // AppCore.TaskManager.V2.TaskConfigurationEventsSubscription differs from
                // BusinessLayer.TaskConfigurationEventsSubscriptionProxy at 1305930525. One name
                // ends in Subscription, the other in SubscriptionProxy.
                case 881478837:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskConfigurationEventsSubscription(from, serviceLocator);
                // The events type for the detected compromised accounts storage. Both storage
                // wrappers have their own ids.
                case 882245420:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UserAccountsCheck.DetectedCompromisedAccountsStorageEventsSubscription(from, serviceLocator);
                // AllowedTasksManagerProxy sits in Product.Licensing, next to
                // TrialCodeProviderProxy.
                case 882463551:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Licensing.AllowedTasksManagerProxy(from, serviceLocator);
                // UserApplicationSettingsProxy and ApplicationSettingsProxy (3592762371) share
                // ControlFeatures.ParentalControl.
                case 899170470:
                    return new NorveVia.Platform.NativeInterop.Eka.ControlFeatures.ParentalControl.UserApplicationSettingsProxy(from, serviceLocator);
                // Id 949372825 is listed before 902141405.
                case 949372825:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.TrialAvailabilityProviderProxy(from, serviceLocator);
                // The safe browser launcher is distinct from SafeBrowsersListGetterProxy at
                // 2036227313.
                case 902141405:
                    return new NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser.UiSafeBrowserLauncherProxy(from, serviceLocator);
                // BlTestFacade.LicensingTestFacadeProxy is not the same type as
                // CommonBlTestFacade.CommonLicensingTestFacadeProxy at 951232388.
                case 905396301:
                    return new NorveVia.Platform.NativeInterop.Eka.BlTestFacade.LicensingTestFacadeProxy(from, serviceLocator);
                // ServiceManagerProxy comes from AppCore.Facade, which also holds the OnDemandTask
                // and MonitoringTask wrappers.
                case 920169009:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServiceManagerProxy(from, serviceLocator);
                // MonitoringTask wrappers include these config events, state events at 3869841819,
                // a task at 2878820584 and a manager at 4027881894.
                case 947822468:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskConfigEventsSubscriptionProxy(from, serviceLocator);
                case 951232388:
                    return new NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.CommonLicensingTestFacadeProxy(from, serviceLocator);
                // The silent installer is the only case from BusinessLayer.Migration.
                case 953947298:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Migration.ProductSilentInstallerProxy(from, serviceLocator);
                // BusinessLayer.ProductUpdate supplies this dialog callback,
                // ErrorReportNotificationsSubscription at 4278743620,
                // ProductUpdateNotificationsSubscription and ProductUpdateFacadeProxy.
                case 961341160:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductUpdate.ErrorReportDlgCallbackProxy(from, serviceLocator);
                case 970344219:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPreferencesPersistentStorageProxy(from, serviceLocator);
                // Id 1015367928 precedes 974005167 here.
                case 1015367928:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.OsUpgradeProxy(from, serviceLocator);
                // The startup scenario state holder, separate from the state manager at 158462650.
                case 974005167:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.StartupScenarioStateHolderProxy(from, serviceLocator);
                // OutdatedProductRegistry2Proxy and OutdatedProductRegistryProxy (2781720949) are
                // distinct types; the digit is part of the name.
                case 975173135:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.OutdatedProductRegistry2Proxy(from, serviceLocator);
                // Three excludes views exist in different namespaces: this SSL auto excludes view,
                // TrafficMonitor.Config.SslExcludesViewProxy at 2096187599 and
                // UpdatableExcludesViewProxy at 4206670656.
                case 977750325:
                    return new NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes.AutoExcludesViewProxy(from, serviceLocator);
                // BusinessLayer.AbTest supplies this callback plus ABTestProxy at 1542489247,
                // ABTestEventsSubscription at 3546039926 and ABTestControlProxy at 3942620466.
                case 1008293531:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.AbTest.RequestIpmAbTestsCallbackProxy(from, serviceLocator);
                // Product.Facade.Tray.ProductInformationProxy is one of several product
                // information wrappers with different ids.
                case 1020785541:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ProductInformationProxy(from, serviceLocator);
                // The V2 request completion callback is separate from
                // StateChangeRequestCompletionCallbackProxy at 4214361493.
                case 1032288045:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestCompleteCallbackProxy(from, serviceLocator);
                // CompatibilityLayer supplies these events plus CompatibleSettingsAdapterProxy,
                // SettingsImporterProxy and SettingsExporterProxy.
                case 1041552307:
                    return new NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.CompatibleSettingsEventsSubscription(from, serviceLocator);
                // The integration service factory has a service counterpart at 2233724847.
                case 1050426984:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductIntegrationServiceFactoryProxy(from, serviceLocator);
                // Id 1074896380 is listed before 1055626402.
                case 1074896380:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.IdleModeManagerProxy(from, serviceLocator);
                case 1055626402:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Antimalware.Statistics.DetectionTechnologiesStatisticsProxy(from, serviceLocator);
                // The user account info provider is one of three similarly named account
                // providers.
                case 1059542094:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UserAccountInfoProviderProxy(from, serviceLocator);
                // The second NetworkStateProvider events type, beside
                // InternetStateEventsSubscription.
                case 1060920228:
                    return new NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.NetworkStateEventsSubscription(from, serviceLocator);
                case 1066969336:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.WhatsNew.KartWhatsNewProxy(from, serviceLocator);
                // ApplicationEnumeratorProxy is a third ParentalControl wrapper.
                case 1086488334:
                    return new NorveVia.Platform.NativeInterop.Eka.ControlFeatures.ParentalControl.ApplicationEnumeratorProxy(from, serviceLocator);
                case 1093906050:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.SupportedTiersProviderProxy(from, serviceLocator);
                // Only the "2" variant of the challenge-response facade proxy is mapped; its
                // events type is at 1121026485.
                case 1094763469:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.ChallengeResponseFacade2Proxy(from, serviceLocator);
                // The input processor has a factory at 3626296076 in KeyboardAuthorization.
                case 1096069875:
                    return new NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.InputProcessorProxy(from, serviceLocator);
                // Id 1128138112 is out of order. The events type here has a watcher counterpart at
                // 1620814157.
                case 1128138112:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AdvancedDisinfectionEventsSubscription(from, serviceLocator);
                // LicenseManagerProxy pairs by name with LicenseManagerEventsSubscription at
                // 2595384048.
                case 1112942266:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.LicenseManagerProxy(from, serviceLocator);
                // ProductPlatform.AgreementsPathProxy differs from
                // BusinessLayer.AgreementsPathExProxy at 4242822670.
                case 1117660202:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AgreementsPathProxy(from, serviceLocator);
                case 1121026485:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.ChallengeResponseFacadeEventsSubscription(from, serviceLocator);
                // The Xmpp events type ends in SubscriptionProxy. XmppReplyProxy, at 1705186738,
                // is a separate wrapper.
                case 1123431776:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.XmppClientEventsSubscriptionProxy(from, serviceLocator);
                // HomeNetworkManagerProxy has an events counterpart at 3936083269.
                case 1136319818:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HomeDeviceProtection.HomeNetworkManagerProxy(from, serviceLocator);
                case 1143633578:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement.PerftoolTaskMonitorProxy(from, serviceLocator);
                // Ticket wrappers are spread across RefreshTicketProxy, TicketUpdaterProxy at
                // 3095780452 and Kis.TicketRefreshSchedulerProxy at 4235362941.
                case 1145737137:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.RefreshTicketProxy(from, serviceLocator);
                case 1146481886:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedAgreementsEventsSubscription(from, serviceLocator);
                // The on-demand task session has a controller at 1362326110.
                case 1146840198:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskSessionProxy(from, serviceLocator);
                // Id 1172890322 sits before 1154182366 in the list.
                case 1172890322:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeVpnConnectionEventsSubscription(from, serviceLocator);
                case 1154182366:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.WeakSettingsBlockingApplicationsMonitorProxy(from, serviceLocator);
                // The connection error variant of the RequestTier handlers.
                case 1154589148:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.RequestTierConnectionErrorHandlerProxy(from, serviceLocator);
                case 1161915721:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksn.KsnStatusProviderProxy(from, serviceLocator);
                // AppCtrl.Facade.Product.Ui.JunkFileRepositoryProxy has the same simple name as
                // PerformanceTools.JunkFiles.JunkFileRepositoryProxy at 3960637724. Only the
                // namespace tells them apart.
                case 1168201120:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.JunkFileRepositoryProxy(from, serviceLocator);
                case 1175307918:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UserAccountsCheck.DetectedCompromisedAccountsStorageProxy(from, serviceLocator);
                case 1181263649:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.WifiAnalyzerProxy(from, serviceLocator);
                // BlMock.HtmlStubProviderCommonProxy differs from BlMock.Kes.HtmlStubProviderProxy
                // at 3567191108.
                case 1182601254:
                    return new NorveVia.Platform.NativeInterop.Eka.BlMock.HtmlStubProviderCommonProxy(from, serviceLocator);
                // The ignored update registry has an events type at 1332814055 and a control at
                // 1485303313.
                case 1185151266:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IgnoredUpdateRegistryProxy(from, serviceLocator);
                // Id 1223203943 is listed before 1191990712. The name ends in SubscriptionProxy.
                case 1223203943:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskStateEventsSubscriptionProxy(from, serviceLocator);
                case 1191990712:
                    return new NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.UserExperienceProxy(from, serviceLocator);
                // The product name info provider is one of three product name wrappers.
                case 1194376239:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ProductNameInfoProviderProxy(from, serviceLocator);
                case 1213810500:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HypervisorStatusProxy(from, serviceLocator);
                // DetectPasskeyPromoProxy is one of several promo wrappers in Kis.Ui, each under
                // its own id.
                case 1220846450:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.DetectPasskeyPromoProxy(from, serviceLocator);
                // LicensingFacadeProxy is a BusinessLayer wrapper separate from the
                // ProductLicensingProxy types.
                case 1228789874:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.LicensingFacadeProxy(from, serviceLocator);
                case 1230264231:
                    return new NorveVia.Platform.NativeInterop.Eka.Tracer.TracerEventsSubscription(from, serviceLocator);
                case 1235501566:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksn.KsnNetworkInfoProviderProxy(from, serviceLocator);
                // Component status change events have a provider counterpart at 2803164834.
                case 1236396483:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.ComponentStatusChangeEventsSubscription(from, serviceLocator);
                // The crypto manager events pair by name with CryptoManagerProxy at 4062491241.
                case 1237283727:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.CryptoManager.CryptoManagerEventsSubscription(from, serviceLocator);
                // Id 1286358784 is out of order. The installer factory has an installer
                // counterpart at 3940775518.
                case 1286358784:
                    return new NorveVia.Platform.NativeInterop.Eka.AvpInstaller.AvpInstallerFactoryProxy(from, serviceLocator);
                // The ignored product registry has events at 2102879950 and a control at
                // 3180605146.
                case 1257304538:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IgnoredProductRegistryProxy(from, serviceLocator);
                // The promo here has a changed events counterpart at 2611204483.
                case 1261168296:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioPromoProxy(from, serviceLocator);
                // DailyActivityCallbackProxy and LastActivityCallbackProxy (2211027342) share
                // BusinessLayer.Reporting.
                case 1271173066:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Reporting.DailyActivityCallbackProxy(from, serviceLocator);
                case 1282011047:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.IpmBriefStateProviderProxy(from, serviceLocator);
                // The notifications provider has an events proxy at 1946961099 and a factory at
                // 2439049917.
                case 1294272895:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.NotificationCenter.NotificationsProviderProxy(from, serviceLocator);
                // The Ipm news provider factory is separate from the provider at 3525337955.
                case 1294553855:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmNewsProviderFactoryProxy(from, serviceLocator);
                case 1305930525:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.TaskConfigurationEventsSubscriptionProxy(from, serviceLocator);
                case 1332814055:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IgnoredUpdateRegistryEventsSubscription(from, serviceLocator);
                // Id 1362326110 is placed before 1336310183.
                case 1362326110:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskSessionControllerProxy(from, serviceLocator);
                case 1336310183:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WiFiProtectionStateProviderProxy(from, serviceLocator);
                // Product.Ztna supplies these statistics and RaVpnTaskEventsSubscription at
                // 2062353079.
                case 1341901548:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ztna.RaVpnConnectionInfoStatisticsProxy(from, serviceLocator);
                // BusinessLayer.SettingsControlFacadeProxy is distinct from
                // ProductPlatform.SettingsControllerProxy at 2114292223.
                case 1356856819:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.SettingsControlFacadeProxy(from, serviceLocator);
                // Backup storage wrappers include this manager, its events at 2910067323 and
                // StorageProxy at 3308708180.
                case 1357466292:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.StorageManagerProxy(from, serviceLocator);
                case 1369055210:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.IncompatibleSoftwareRemoveScenarioProxy(from, serviceLocator);
                case 1375134436:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Parctrl.RunningSessionsProviderProxy(from, serviceLocator);
                case 1397488656:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProfileInfoProviderProxy(from, serviceLocator);
                case 1406090372:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ShowNewsNotificationsEventsSubscription(from, serviceLocator);
                // Mail wrappers come from three namespaces: NetworkServices.Mailer here,
                // Product.MailSenderProxy at 2680336302 and Product.Kart.MailController at
                // 2392713853.
                case 1418253194:
                    return new NorveVia.Platform.NativeInterop.Eka.NetworkServices.Mailer.MailerProxy(from, serviceLocator);
                // Id 1442716184 precedes 1418733529.
                case 1442716184:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UcpRegistrationServiceProxy(from, serviceLocator);
                case 1418733529:
                    return new NorveVia.Platform.NativeInterop.Eka.BlTestFacade.PlatformTestFacadeProxy(from, serviceLocator);
                case 1424510811:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics.UiStatisticsProxy(from, serviceLocator);
                case 1437408403:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ProcessInfoProviderProxy(from, serviceLocator);
                // KiskesCommon.ThreatOperationsProxy and Antimalware.ThreatsOperationsProxy
                // (1465307428) differ by one letter and by namespace.
                case 1439455780:
                    return new NorveVia.Platform.NativeInterop.Eka.KiskesCommon.ThreatOperationsProxy(from, serviceLocator);
                case 1447257648:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UninstallSurveyStatisticsProxy(from, serviceLocator);
                case 1450371132:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HybridLicensing.MigrationScenarioBackstageProxy(from, serviceLocator);
                case 1465307428:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatsOperationsProxy(from, serviceLocator);
                case 1468775940:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ProblemRepositoryProviderProxy(from, serviceLocator);
                // Id 1504589107 is listed before 1468983292.
                case 1504589107:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.FeatureSetProviderProxy(from, serviceLocator);
                case 1468983292:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductModeForceActivationChangedEventSubscription(from, serviceLocator);
                case 1471514575:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.ForbiddenApps.ForbiddenAppsProxy(from, serviceLocator);
                case 1485303313:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IgnoredUpdateControlProxy(from, serviceLocator);
                // The news notifications proxy has a related events type,
                // ShowNewsNotificationsEventsSubscription, at 1406090372.
                case 1496123201:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.NewsNotificationsProxy(from, serviceLocator);
                // PlcChecker supplies this storage facade and PlcStorageEventsSubscription at
                // 2948531154.
                case 1505062080:
                    return new NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcStorageFacadeProxy(from, serviceLocator);
                case 1530698677:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.SystemPerformanceInfoProviderProxy(from, serviceLocator);
                case 1536220264:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ModuleInfoProviderProxy(from, serviceLocator);
                case 1542489247:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.AbTest.ABTestProxy(from, serviceLocator);
                // Id 1581142551 sits before 1560041852.
                case 1581142551:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSettingsFacadeProxy(from, serviceLocator);
                case 1560041852:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.Facade.UpdateStatisticsAdapterProxy(from, serviceLocator);
                case 1563949652:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VpnFeatureCheckerProxy(from, serviceLocator);
                // The URL reservation guard has a manager counterpart at 2416115300.
                case 1570081926:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UserUrlReservationGuardProxy(from, serviceLocator);
                case 1578881744:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.TrialCodeProviderProxy(from, serviceLocator);
                case 1586300035:
                    return new NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.KsnApprovalStorageFactoryProxy(from, serviceLocator);
                // The data share proxy has update events at 3289580525.
                case 1592387786:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ZalsalioDataShareProxy(from, serviceLocator);
                // The support info collector events pair with SupportInfoCollectorProxy at
                // 3265386772.
                case 1594948107:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.SupportInfoCollectorEventsSubscription(from, serviceLocator);
                case 1598976331:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ShellLinkResolverProxy(from, serviceLocator);
                // Id 1616226272 is out of order. Policy state events pair with
                // PolicyStateProviderProxy at 2536376831.
                case 1616226272:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.PolicyStateEventsSubscription(from, serviceLocator);
                case 1608892440:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskProfileProxy(from, serviceLocator);
                // The action request resolver queue has a factory at 2455660300.
                case 1609814555:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ActionRequestResolverQueueProxy(from, serviceLocator);
                // Wireless weak settings events have a provider at 3609647302.
                case 1612789156:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HomeDeviceProtection.WirelessWeakSettingsEventsSubscription(from, serviceLocator);
                // Antimalware.Facade supplies this enumeration and ThreatRegistryProxy at
                // 1703234623.
                case 1613624880:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade.ThreatEnumerationProxy(from, serviceLocator);
                case 1620814157:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AdvancedDisinfectionWatcherProxy(from, serviceLocator);
                case 1648830514:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.OutdatedBlockingApplicationsMonitorEventsSubscription(from, serviceLocator);
                // Side-by-side protection has these events, a switch at 2533098386 and a callback
                // at 3230807120.
                case 1653147536:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SideBySideProtectionEventsSubscription(from, serviceLocator);
                case 1653264306:
                    return new NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.LicenseStateEventsSubscription(from, serviceLocator);
                case 1658206168:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportCleanerProxy(from, serviceLocator);
                // Id 1692823999 is listed before 1666402825.
                case 1692823999:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ApplicationSecurityRatingProviderProxy(from, serviceLocator);
                case 1666402825:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.NotificationCenter.ThreatGroupProviderProxy(from, serviceLocator);
                // Trace wrappers include this memory trace control, TraceControlProxy at
                // 2226779906, TraceControlEventsSubscription at 1836965540 and TraceSettingsProxy
                // at 3475654201.
                case 1677906059:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.MemoryTraceControlProxy(from, serviceLocator);
                case 1678240621:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmServiceProxy(from, serviceLocator);
                case 1688795832:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ZalsalioUcpProductInfoProviderProxy(from, serviceLocator);
                // The locale manager has a provider counterpart at 3073684051.
                case 1698122251:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductLocaleManagerProxy(from, serviceLocator);
                case 1703234623:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade.ThreatRegistryProxy(from, serviceLocator);
                case 1705186738:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.XmppReplyProxy(from, serviceLocator);
                case 1707317304:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.CitrixCompatibilityModeProviderProxy(from, serviceLocator);
                // Id 1787267019 precedes 1713930634.
                case 1787267019:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.UiStatisticsControlProxy(from, serviceLocator);
                case 1713930634:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.PresetExclusionsProviderProxy(from, serviceLocator);
                case 1762139262:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeFacadeProviderProxy(from, serviceLocator);
                // BusinessLayer.TaskStateEventsSubscriptionProxy differs from
                // AppCore.TaskManager.V2.TaskStateEventsSubscription at 2082084112 in both
                // namespace and suffix.
                case 1772053414:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.TaskStateEventsSubscriptionProxy(from, serviceLocator);
                case 1773101965:
                    return new NorveVia.Platform.NativeInterop.Eka.KiskesCommon.TemporaryPasswordSettingsProxy(from, serviceLocator);
                case 1792025853:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VapmUserPermissionsCheckerProxy(from, serviceLocator);
                case 1795942968:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.RegistrationProgressNotificationsProxy(from, serviceLocator);
                // The balloon queue has events at 3277007361. SkippedBalloonsProxy, in
                // BusinessLayer, is separate.
                case 1798113343:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonQueueProxy(from, serviceLocator);
                case 1800199586:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.DriverBlockingsLogProxy(from, serviceLocator);
                // Id 1836965540 sits ahead of 1811636159.
                case 1836965540:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.TraceControlEventsSubscription(from, serviceLocator);
                // The name ends in RequestsSubscription, without "Events". Its FileEncryption
                // sibling PortableModeFacadeProxy is at 2951806706.
                case 1811636159:
                    return new NorveVia.Platform.NativeInterop.Eka.FileEncryption.PortableModeRequestsSubscription(from, serviceLocator);
                // The drive health monitor has an events counterpart at 2465968262.
                case 1815733729:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.DriveHealthMonitor.DriveHealthMonitorProxy(from, serviceLocator);
                // Approved patches have a writer here and a provider at 2031315074.
                case 1826341227:
                    return new NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedPatchesWriterProxy(from, serviceLocator);
                // The extended update status provider has events at 2329790965.
                case 1836582449:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.ExtendedUpdateStatusProviderProxy(from, serviceLocator);
                case 1844874093:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UpaoPeriodProviderProxy(from, serviceLocator);
                // The unwanted product collection is one of a group with a registry at 3412889889,
                // registry events at 2128747414 and a control at 2682394638.
                case 1848856980:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.UnwantedProductCollectionProxy(from, serviceLocator);
                case 1849398507:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskManagerProxy(from, serviceLocator);
                // The disposition events have a status provider counterpart at 2524738002.
                case 1850228968:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.SafeKidsIntegrationDispositionEventsSubscription(from, serviceLocator);
                // Id 1871257628 is listed before 1863117580.
                case 1871257628:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.UcpScenarioRejectedEventsSubscription(from, serviceLocator);
                case 1863117580:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPreferencesEventsSubscription(from, serviceLocator);
                // 1869626439 and the next id, 1869652862, differ by 26423 and map to unrelated
                // types.
                case 1869626439:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.DeviceGuardCompatibilityStateProxy(from, serviceLocator);
                // The silent mode guard has a controller counterpart at 3140402036.
                case 1869652862:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.SilentModeGuardProxy(from, serviceLocator);
                // ReportCleanerProxyProxy, with its doubled suffix, is a different type from
                // Product.Subsystem.Reporting.ReportCleanerProxy at 1658206168.
                case 1870371002:
                    return new NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade.ReportCleanerProxyProxy(from, serviceLocator);
                case 1873470001:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficStatisticsProviderProxy(from, serviceLocator);
                // Licensing.Agreements supplies this manager, PermissionsCheckerProxy at
                // 2633478724 and AcceptanceFactChangedEventSubscription at 4110545457.
                case 1874101781:
                    return new NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AgreementsManagerProxy(from, serviceLocator);
                case 1882272647:
                    return new NorveVia.Platform.NativeInterop.Eka.FileEncryption.FileEncryptionFacadeProxy(from, serviceLocator);
                // The problem repository provider factory is separate from the provider at
                // 1468775940.
                case 1894303723:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ProblemRepositoryProviderFactoryProxy(from, serviceLocator);
                // The skin storage applier is separate from SkinStorageProxy at 3749765519.
                case 1895837754:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.SkinStorageApplierProxy(from, serviceLocator);
                // Id 1915554363 is out of order. The components statistics controller has events
                // at 2829594184.
                case 1915554363:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ComponentsStatisticsControllerProxy(from, serviceLocator);
                case 1896130139:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProxyAuthProxy(from, serviceLocator);
                case 1899400273:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmNewsEventsSubscription(from, serviceLocator);
                // Feature usage control comes in structured, plain (2904175244) and factory
                // (2816364478) forms.
                case 1900061268:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.StructuredFeatureUsageControlProxy(from, serviceLocator);
                // Viis connection status events pair with the provider at 3303679710.
                case 1901279387:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ViisConnectionStatusEventsSubscription(from, serviceLocator);
                // The exit lock guard is separate from ProductExitLockerProxy at 2706763347.
                case 1918003644:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductExitLockGuardProxy(from, serviceLocator);
                case 1920193232:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.ProcessControllerProxy(from, serviceLocator);
                case 1922634222:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Update.RollbackAvailabilityEventsSubscription(from, serviceLocator);
                case 1927306443:
                    return new NorveVia.Platform.NativeInterop.Eka.Avpmain.SelfDefenceControlProxy(from, serviceLocator);
                // Id 1958181139 is placed before 1941418163.
                case 1958181139:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductIconControlProxy(from, serviceLocator);
                // AppCtrl.AvstreamMonitor supplies this access control, AccessControlProxy at
                // 4227729279 and an access notify events proxy at 2969179263.
                case 1941418163:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.AvStreamAccessControlProxy(from, serviceLocator);
                case 1945115259:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.ActivationHandlerProxy(from, serviceLocator);
                case 1946961099:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.NotificationCenter.NotificationsProviderEventsSubscriptionProxy(from, serviceLocator);
                case 1958111260:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.ApplicationControlSessionProxy(from, serviceLocator);
                // ProductPlatform.Bl.Licensing.PrimaryLicensingProxy differs from
                // ProductPlatform.Licensing.PrimaryTrialLicensingProxy at 2983767675.
                case 1969191651:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Licensing.PrimaryLicensingProxy(from, serviceLocator);
                case 1989088190:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.WeakSettings.WeakSettingsOperationResultProxy(from, serviceLocator);
                // The open ports scanner has events at 4224922431.
                case 1993329446:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HomeDeviceProtection.OpenPortsScannerProxy(from, serviceLocator);
                // KsnAgreement wrappers come in several forms: checker here, manager at
                // 2548580751, provider at 2936410124 and "RequstBreaker" events, spelled that way
                // in the name, at 4072885875.
                case 2000166217:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.KsnAgreementCheckerProxy(from, serviceLocator);
                // Id 2062353079 sits ahead of 2018156054.
                case 2062353079:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ztna.RaVpnTaskEventsSubscription(from, serviceLocator);
                // The protection pause facade has a separate resumer at 3167020848.
                case 2018156054:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProtectionPauseFacadeProxy(from, serviceLocator);
                case 2031315074:
                    return new NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedPatchesProviderProxy(from, serviceLocator);
                case 2036227313:
                    return new NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser.SafeBrowsersListGetterProxy(from, serviceLocator);
                case 2054305421:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.WeakSettings.WeakSettingsPerUserFacadeEventsSubscription(from, serviceLocator);
                case 2076218235:
                    return new NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.AuthorizationControllerProxy(from, serviceLocator);
                case 2082084112:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskStateEventsSubscription(from, serviceLocator);
                // CommonPlatformTestFacadeProxy differs from BlTestFacade.PlatformTestFacadeProxy
                // at 1418733529.
                case 2082328659:
                    return new NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.CommonPlatformTestFacadeProxy(from, serviceLocator);
                case 2096187599:
                    return new NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config.SslExcludesViewProxy(from, serviceLocator);
                // Id 2114292223 precedes 2102369848.
                case 2114292223:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SettingsControllerProxy(from, serviceLocator);
                case 2102369848:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.UnwantedBlockingApplicationsMonitorProxy(from, serviceLocator);
                case 2102879950:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IgnoredProductRegistryEventsSubscription(from, serviceLocator);
                case 2106628123:
                    return new NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.KsnApprovalStorageReaderProxy(from, serviceLocator);
                case 2113504498:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.SiteAvailabilityProviderProxy(from, serviceLocator);
                // BusinessLayer.Reporting.ActivityReportProxy shares its simple name with
                // Product.Kart.ActivityReport.ActivityReportProxy at 3525671386.
                case 2115439900:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Reporting.ActivityReportProxy(from, serviceLocator);
                case 2116835599:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.ExecuteProcessProxy(from, serviceLocator);
                case 2128747414:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.UnwantedProductRegistryEventsSubscription(from, serviceLocator);
                // The product compatibility events have a provider at 2577152748.
                case 2140982171:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.KlProductCompatibilityEventsSubscription(from, serviceLocator);
                // The debugging mechanisms facade has events at 3887909162.
                case 2141953461:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.DebuggingMechanismsFacadeProxy(from, serviceLocator);
                // The feature flags events pair with FeatureFlagsProxy at 3478730220.
                case 2142593495:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.FeatureFlagsEventsSubscription(from, serviceLocator);
                // 2142738832 is just below int.MaxValue (2147483647). Every case after this one
                // uses an id above that limit, so these constants fit only because `id` is a uint.
                case 2142738832:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.MarketplaceStatusProxy(from, serviceLocator);
                // At 2190096436 this is the first id in the list beyond the range of int.
                case 2190096436:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.DuplicateFilesRegistryProxy(from, serviceLocator);
                case 2176346097:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UcpRegistrationWithOtherProductCredentialsProxy(from, serviceLocator);
                case 2206491079:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProtectionComponentListProviderProxy(from, serviceLocator);
                // This case builds the root ServiceLocator wrapper, not a type with a Proxy
                // suffix, so a native locator can itself be wrapped through this factory. It still
                // receives the outer serviceLocator pointer as its second argument.
                case 2226502663:
                    return new NorveVia.Platform.NativeInterop.Eka.ServiceLocator(from, serviceLocator);
                // 2214259694 is listed ahead of 2211027342 and 2226779906, another out-of-order
                // stretch.
                case 2214259694:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.ActivationAuthorizationHandlerProxy(from, serviceLocator);
                case 2211027342:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Reporting.LastActivityCallbackProxy(from, serviceLocator);
                case 2226779906:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.TraceControlProxy(from, serviceLocator);
                // The settings importer has an exporter counterpart at 3876036157.
                case 2236495899:
                    return new NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.SettingsImporterProxy(from, serviceLocator);
                case 2233724847:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductIntegrationServiceProxy(from, serviceLocator);
                case 2233501852:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.OutdatedProductRegistryEventsSubscription(from, serviceLocator);
                // Product.Kart.KesMigration supplies this manager, a trial events collector at
                // 3636746700 and distributive events at 3792958345.
                case 2228860756:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.KesKartMigrationManagerProxy(from, serviceLocator);
                case 2256508041:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.AvStatisticsProviderProxy(from, serviceLocator);
                // Two Ucp credentials registration wrappers exist: this preinstalled one and one
                // with other product credentials at 2176346097.
                case 2288536865:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UcpPreinstalledCredentialsRegistrationProxy(from, serviceLocator);
                case 2285207679:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Utils.ThreadVisibilityControllerProxy(from, serviceLocator);
                case 2277357668:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.GuiRestartControlEventsSubscription(from, serviceLocator);
                case 2262243355:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.RegistrationEventsSubscription(from, serviceLocator);
                case 2293552642:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.SystemSleepModePostponerProxy(from, serviceLocator);
                case 2341111725:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.OutdatedProductCollectionProxy(from, serviceLocator);
                case 2329790965:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.ExtendedUpdateStatusEventsSubscription(from, serviceLocator);
                // The Fde passwords proxy has password request events at 3688089301.
                case 2298969262:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade.FdePasswordsProxy(from, serviceLocator);
                // The protection score provider has events at 3845152868.
                case 2295542425:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProtectionScore.ProtectionScoreProviderProxy(from, serviceLocator);
                case 2363187254:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigEventsSubscriptionProxy(from, serviceLocator);
                case 2383213598:
                    return new NorveVia.Platform.NativeInterop.Eka.BitlockerManagement.Facade.BitlockerPasswordHistoryCheckerProxy(from, serviceLocator);
                case 2382507120:
                    return new NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.PatchInfoProviderProxy(from, serviceLocator);
                case 2369099032:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AgreementsServiceProxy(from, serviceLocator);
                // Antimalware.PatchManagement.ProductControlProxy differs from
                // Ksde.KsdeProductControlProxy at 2820556879.
                case 2388438112:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.ProductControlProxy(from, serviceLocator);
                case 2416115300:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UserUrlReservationManagerProxy(from, serviceLocator);
                case 2402039396:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.WeakSettingsBlockingApplicationsMonitorEventsSubscription(from, serviceLocator);
                case 2401322373:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.OutdatedBlockingApplicationsMonitorProxy(from, serviceLocator);
                case 2392713853:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController.MailControllerProxy(from, serviceLocator);
                case 2439049917:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.NotificationCenter.NotificationsProviderFactoryProxy(from, serviceLocator);
                // The install finished events pair with MspInstallationStatusProviderProxy at
                // 2532489094.
                case 2515793044:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.MspInstallFinishedEventsSubscription(from, serviceLocator);
                // SnapshotViewProxy and SnapshotView2Proxy (3120321799) are distinct Backup types.
                case 2515238498:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.SnapshotViewProxy(from, serviceLocator);
                case 2465968262:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.DriveHealthMonitor.DriveHealthMonitorEventsSubscription(from, serviceLocator);
                case 2455660300:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ActionRequestResolverQueueFactoryProxy(from, serviceLocator);
                // Startup applications have a registry here and a manager at 2725352710.
                case 2519656103:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.StartupApplicationsRegistryProxy(from, serviceLocator);
                case 2533098386:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SideBySideProtectionSwitchProxy(from, serviceLocator);
                case 2532489094:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.MspInstallationStatusProviderProxy(from, serviceLocator);
                case 2525273278:
                    return new NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Authentication.AuthenticationTokenProxy(from, serviceLocator);
                case 2524738002:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.SafeKidsIntegrationDispositionStatusProviderProxy(from, serviceLocator);
                // The "2" compromise checker lives in BusinessLayer.UserAccountsCheck, while
                // UserAccountsCheckFeatureShownStorageProxy is directly under BusinessLayer.
                case 2533208254:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UserAccountsCheck.UserAccountsCompromiseChecker2Proxy(from, serviceLocator);
                case 2548580751:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.KsnAgreementManagerProxy(from, serviceLocator);
                case 2540172277:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.InteractiveIncompatibleSoftwareScannerScenarioProxy(from, serviceLocator);
                case 2536376831:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.PolicyStateProviderProxy(from, serviceLocator);
                // The activation machine-time handler is separate from the RequestTier variant at
                // 3078966072.
                case 2553968950:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.ActivationMachineTimeNotSynchronizedHandlerProxy(from, serviceLocator);
                case 2586006087:
                    return new NorveVia.Platform.NativeInterop.Eka.Localization.LocalizationServiceProxy(from, serviceLocator);
                // ComplainEventPublisherProxy differs from Ui.Services.ProcessEventPublisherProxy
                // at 2705233939.
                case 2584763855:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComplainEventPublisherProxy(from, serviceLocator);
                case 2577152748:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.KlProductCompatibilityProviderProxy(from, serviceLocator);
                case 2560140487:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.IncompatibleSoftwareScanningRebootHandlerProxy(from, serviceLocator);
                case 2595384048:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.LicenseManagerEventsSubscription(from, serviceLocator);
                // The decrypt image service events pair with the service at 2704731205.
                case 2607540628:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.DecryptImageServiceEventsSubscription(from, serviceLocator);
                case 2605366421:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.Runtime.RuntimeFacadeProxy(from, serviceLocator);
                case 2598499685:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.RequestControllerProxy(from, serviceLocator);
                case 2611204483:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioPromoChangedEventsSubscription(from, serviceLocator);
                // The promo here has a changed events counterpart at 3682565559.
                case 2633627529:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.WhoCallsPromoProxy(from, serviceLocator);
                case 2633478724:
                    return new NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.PermissionsCheckerProxy(from, serviceLocator);
                case 2622780934:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.WeakSettings.WeakSettingsScanManagerProxy(from, serviceLocator);
                case 2621808704:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.RegistrationFacadeProxy(from, serviceLocator);
                // The module Ksn info provider is separate from ModuleInfoProviderProxy at
                // 1536220264.
                case 2644494649:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ModuleKsnInfoProviderProxy(from, serviceLocator);
                case 2680336302:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.MailSenderProxy(from, serviceLocator);
                // The license transform has events at 4160241887.
                case 2660089103:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Kfa.Licensing.KfaLicenseTransformProxy(from, serviceLocator);
                case 2657708201:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.DeviceStateEventsSubscription(from, serviceLocator);
                // ContentProxy differs from ContentArrayProxy at 3292066274 in
                // ProductPlatform.Ipm.
                case 2681251100:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.ContentProxy(from, serviceLocator);
                case 2704731205:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.DecryptImageServiceProxy(from, serviceLocator);
                case 2697702180:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ui.WebViewInformationProviderProxy(from, serviceLocator);
                // AppCore.TaskManager.V2.TaskTypeProxy differs from
                // AppCore.TaskManager.TaskTypeProxy at 3698687659; only the V2 namespace segment
                // separates them.
                case 2692757248:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskTypeProxy(from, serviceLocator);
                case 2682394638:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.UnwantedProductControlProxy(from, serviceLocator);
                case 2705233939:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.Services.ProcessEventPublisherProxy(from, serviceLocator);
                // UcpHybridActivation has these revoked events and an activation proxy at
                // 2719029443.
                case 2724544817:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.UcpHybridActivationScenarioRevokedEventsSubscription(from, serviceLocator);
                case 2719029443:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.UcpHybridActivationProxy(from, serviceLocator);
                case 2706822488:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.InstallId.InstallationIdProviderProxy(from, serviceLocator);
                case 2706763347:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductExitLockerProxy(from, serviceLocator);
                case 2725352710:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.StartupApplicationsManagerProxy(from, serviceLocator);
                case 2742221296:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.CryptoManager.ShortcutManagerProxy(from, serviceLocator);
                case 2739608372:
                    return new NorveVia.Platform.NativeInterop.Eka.BlTestFacade.SafeMoneyTestFacadeProxy(from, serviceLocator);
                case 2733223818:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.HybridActivationRequestControllerProxy(from, serviceLocator);
                case 2727356075:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.CloudXdrInfoProviderProxy(from, serviceLocator);
                // The large files registry has update events at 3936230398.
                case 2757995976:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.LargeFilesRegistryProxy(from, serviceLocator);
                case 2767383963:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UnremovableIncompatibleSoftwareHandlerProxy(from, serviceLocator);
                // The scan notification feedback is separate from the product notification
                // feedback at 3161389967.
                case 2767150968:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.PatchManagementScanNotificationFeedbackProxy(from, serviceLocator);
                case 2766811002:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.UnwantedProductStatisticsSenderProxy(from, serviceLocator);
                case 2781720949:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.OutdatedProductRegistryProxy(from, serviceLocator);
                // The plain RequestTier handler. The controller is at 4218931001 and the success
                // handler at 4286116074.
                case 2801735551:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.RequestTierHandlerProxy(from, serviceLocator);
                case 2798033220:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.Stat.PerfToolStatProxy(from, serviceLocator);
                case 2786965830:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HomeDeviceProtection.HomeDeviceRegistryEventsSubscription(from, serviceLocator);
                // The local files crawler factory is separate from the crawler at 2912726687.
                case 2783599335:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.LocalFilesCrawlerFactoryProxy(from, serviceLocator);
                case 2803164834:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.ComponentStatusProviderProxy(from, serviceLocator);
                case 2816364478:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.FeatureUsageControlFactoryProxy(from, serviceLocator);
                case 2806842706:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.PatchManagementRestrictionCheckerProxy(from, serviceLocator);
                // The marketplace content events pair with MarketplaceContentManagerProxy at
                // 4053388863.
                case 2804620208:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.MarketplaceContentEventsSubscription(from, serviceLocator);
                case 2820556879:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeProductControlProxy(from, serviceLocator);
                case 2848234939:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UserAccountsCheckFeatureShownStorageProxy(from, serviceLocator);
                case 2848000735:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductInstallerProxy(from, serviceLocator);
                // The unwanted product uninstall launcher differs from the browser extension
                // variant at 744952433.
                case 2839821037:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.UnwantedProductUninstallLauncherProxy(from, serviceLocator);
                case 2829594184:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ComponentsStatisticsEventsSubscription(from, serviceLocator);
                case 2864799439:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.WiFiNetworkStatisticsProxy(from, serviceLocator);
                // The updatable UI stat config has events at 3460181667.
                case 2884071628:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UiStatUpdatableConfigProxy(from, serviceLocator);
                case 2878820584:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskProxy(from, serviceLocator);
                case 2872571976:
                    return new NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem.BannedHostsProxy(from, serviceLocator);
                case 2894240812:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.ProductStateProviderProxy(from, serviceLocator);
                case 2910067323:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.StorageManagerEventsSubscription(from, serviceLocator);
                case 2904175244:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.FeatureUsageControlProxy(from, serviceLocator);
                case 2903646020:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.MarketplaceOfferLicensesCacheProxy(from, serviceLocator);
                // The update notifications type ends in NotificationsSubscription, another suffix
                // variant.
                case 2903494647:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductUpdate.ProductUpdateNotificationsSubscription(from, serviceLocator);
                case 2912726687:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.LocalFilesCrawlerProxy(from, serviceLocator);
                case 2948531154:
                    return new NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcStorageEventsSubscription(from, serviceLocator);
                case 2946471683:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.UpdateCompletedSuccessfullyEventsSubscription(from, serviceLocator);
                case 2936410124:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.KsnClient.KsnAgreementProviderProxy(from, serviceLocator);
                case 2915553699:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioInstallationDetectionEventsSubscription(from, serviceLocator);
                case 2951806706:
                    return new NorveVia.Platform.NativeInterop.Eka.FileEncryption.PortableModeFacadeProxy(from, serviceLocator);
                // The draft backup task provider has events at 3427281649.
                case 2993378723:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.DraftBackupTaskProviderProxy(from, serviceLocator);
                case 2990835039:
                    return new NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.CompatibleSettingsAdapterProxy(from, serviceLocator);
                case 2983767675:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.PrimaryTrialLicensingProxy(from, serviceLocator);
                case 2969179263:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.AccessNotifyEventsFacadeSubscriptionProxy(from, serviceLocator);
                case 2994897436:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.PreinstalledCodeInfoProviderProxy(from, serviceLocator);
                case 3033721759:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.PurchaseUrlProviderEventsSubscription(from, serviceLocator);
                case 3019301205:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HostFileControllerProxy(from, serviceLocator);
                // The license info provider is separate from LicenseNameInfoProviderProxy at
                // 3807483855.
                case 3007550617:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.LicenseInfoProviderProxy(from, serviceLocator);
                case 3034221793:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ExecutionCallbackProxy(from, serviceLocator);
                case 3073684051:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductLocaleProviderProxy(from, serviceLocator);
                case 3073025706:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn.SettingsChangesProxy(from, serviceLocator);
                // The reports writer service has events at 3203303832.
                case 3041241070:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Reporting.ReportsWriterServiceProxy(from, serviceLocator);
                case 3036631997:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Licensing.LicensingWithAuthenticationRequestProxy(from, serviceLocator);
                case 3074636774:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.PerformanceMonitorServiceSettingsFacadeProxy(from, serviceLocator);
                case 3082566628:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductNameByTierProviderProxy(from, serviceLocator);
                case 3080015777:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.UIStarterProxy(from, serviceLocator);
                case 3078966072:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.RequestTierMachineTimeNotSynchronizedHandlerProxy(from, serviceLocator);
                case 3095780452:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.TicketUpdaterProxy(from, serviceLocator);
                case 3135719722:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UiWarmupObserverProxy(from, serviceLocator);
                case 3120321799:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.SnapshotView2Proxy(from, serviceLocator);
                case 3115974077:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate.PurchaseCertificateCheckerProxy(from, serviceLocator);
                case 3115296136:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeFacadeConnectionEventsSubscription(from, serviceLocator);
                // The silent mode controller pairs by name with the guard at 1869652862.
                case 3140402036:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.SilentModeControllerProxy(from, serviceLocator);
                // CancellableProxy sits in the root Eka namespace. Its id, 3145775383, is close to
                // the next one, 3144974455, but unrelated for matching.
                case 3145775383:
                    return new NorveVia.Platform.NativeInterop.Eka.CancellableProxy(from, serviceLocator);
                // The lock guard differs from MultiProductNotificationLockProxy at 3807179772.
                case 3144974455:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.MultiProductNotificationLockGuardProxy(from, serviceLocator);
                case 3143267056:
                    return new NorveVia.Platform.NativeInterop.Eka.FileEncryption.CryptoArchiveSessionProxy(from, serviceLocator);
                case 3151273961:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.ActivationStartHandlerProxy(from, serviceLocator);
                case 3177963637:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.ProfileStatisticsMonitorEventsSubscriptionProxy(from, serviceLocator);
                case 3169460081:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.SecureInputServiceProxy(from, serviceLocator);
                case 3167020848:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProtectionResumerProxy(from, serviceLocator);
                case 3161389967:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.PatchManagementProductNotificationFeedbackProxy(from, serviceLocator);
                case 3180605146:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IgnoredProductControlProxy(from, serviceLocator);
                case 3203303832:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Reporting.ReportsWriterEventsSubscription(from, serviceLocator);
                case 3193453276:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductInformationProviderProxy(from, serviceLocator);
                case 3190460502:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.BetaFeedbackReportingServiceProxy(from, serviceLocator);
                // The init mode resetter is separate from InitModeFirstWindowInfoProxy at
                // 3968675022.
                case 3181036289:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.InitModeResetterProxy(from, serviceLocator);
                case 3224432817:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.QuarantineOperationsProxy(from, serviceLocator);
                // The force activation proxy pairs by name with the changed event subscription at
                // 1468983292.
                case 3248748041:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductModeForceActivationProxy(from, serviceLocator);
                case 3246350217:
                    return new NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.SecureTouchProxy(from, serviceLocator);
                case 3244723612:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.RemovableDriveEncryptionEventsSubscription(from, serviceLocator);
                case 3230807120:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SideBySideProtectionCallbackProxy(from, serviceLocator);
                case 3256684030:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.CloudInfoServiceProxy(from, serviceLocator);
                case 3277007361:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonQueueEventsSubscription(from, serviceLocator);
                case 3265386772:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.SupportInfoCollectorProxy(from, serviceLocator);
                case 3259150560:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.QrCodePromoProxy(from, serviceLocator);
                // BusinessLayer.Licensing.LicenseChangedEventsSubscription is a separate type from
                // the primary license events at 394907478.
                case 3289021320:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Licensing.LicenseChangedEventsSubscription(from, serviceLocator);
                case 3308708180:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.StorageProxy(from, serviceLocator);
                case 3303679710:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ViisConnectionStatusProviderProxy(from, serviceLocator);
                case 3292066274:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.ContentArrayProxy(from, serviceLocator);
                case 3289580525:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ZalsalioDataShareUpdateEventsSubscription(from, serviceLocator);
                case 3324973097:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.RestartControlProxy(from, serviceLocator);
                case 3353433361:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.StandaloneModeProviderProxy(from, serviceLocator);
                case 3347036337:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.AutoActivationProxy(from, serviceLocator);
                case 3336765252:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductStateChangedEventsSubscription(from, serviceLocator);
                case 3353981431:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.StartupScenarioManagerEventsSubscription(from, serviceLocator);
                case 3405229637:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.RegistrationStatisticsCollectorProxy(from, serviceLocator);
                case 3395183363:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ParentalControlLocalTimeZoneHistoryProxy(from, serviceLocator);
                case 3391980707:
                    return new NorveVia.Platform.NativeInterop.Eka.Sw.HeuristicInfoProviderProxy(from, serviceLocator);
                case 3376987173:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioIntegrationServiceProxy(from, serviceLocator);
                case 3412889889:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.UnwantedProductRegistryProxy(from, serviceLocator);
                case 3427281649:
                    return new NorveVia.Platform.NativeInterop.Eka.Backup.DraftBackupTaskProviderEventsSubscription(from, serviceLocator);
                case 3423524098:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.IncompatibleSoftwareControllerHandlerProxy(from, serviceLocator);
                case 3420301336:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.BrinenoPortalUrlProviderProxy(from, serviceLocator);
                case 3439314722:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan.RegistryProblemRepositoryProxy(from, serviceLocator);
                // ActionsExecuterProxy differs from CommonActionsExecuterProxy at 29603070 in the
                // same NotificationCenter namespace.
                case 3470337412:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.NotificationCenter.ActionsExecuterProxy(from, serviceLocator);
                case 3466843142:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.IncompatibleSoftwareScanningFailedHandlerProxy(from, serviceLocator);
                case 3460181667:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UiStatUpdatableConfigEventsSubscription(from, serviceLocator);
                case 3453618193:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.Services.SplashScreenProxy(from, serviceLocator);
                case 3475654201:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TraceSettingsProxy(from, serviceLocator);
                case 3510505090:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.Ksn.KsnTransportProxy(from, serviceLocator);
                // KesBlTestFacade.KesTestFacadeProxy differs from BlTestFacade.KisTestFacadeProxy
                // at 3927689764.
                case 3487490025:
                    return new NorveVia.Platform.NativeInterop.Eka.KesBlTestFacade.KesTestFacadeProxy(from, serviceLocator);
                // KesPlatform.Licensing.ProductLicensingProxy shares its simple name with
                // BusinessLayer.Licensing.ProductLicensingProxy at 4287515620.
                case 3484082610:
                    return new NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ProductLicensingProxy(from, serviceLocator);
                case 3478730220:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.FeatureFlagsProxy(from, serviceLocator);
                case 3525337955:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmNewsProviderProxy(from, serviceLocator);
                case 3546039926:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.AbTest.ABTestEventsSubscription(from, serviceLocator);
                case 3539545820:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Bl.QueuedOdsTaskCheckerProxy(from, serviceLocator);
                case 3535338537:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductDownloaderProxy(from, serviceLocator);
                case 3525671386:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport.ActivityReportProxy(from, serviceLocator);
                case 3557874953:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeUiNavigatorProxy(from, serviceLocator);
                case 3569977638:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IgnoredProductCollectionProxy(from, serviceLocator);
                case 3568819757:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeBundleInfoProxy(from, serviceLocator);
                case 3567191108:
                    return new NorveVia.Platform.NativeInterop.Eka.BlMock.Kes.HtmlStubProviderProxy(from, serviceLocator);
                // The password handler is separate from PasswordGeneratorProxy at 3689448466.
                case 3580277027:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.PasswordHandlerProxy(from, serviceLocator);
                case 3620697429:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.MachineIdServiceProxy(from, serviceLocator);
                case 3609647302:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HomeDeviceProtection.WirelessWeakSettingsProviderProxy(from, serviceLocator);
                case 3599443550:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyVerifierProxy(from, serviceLocator);
                case 3592762371:
                    return new NorveVia.Platform.NativeInterop.Eka.ControlFeatures.ParentalControl.ApplicationSettingsProxy(from, serviceLocator);
                case 3624396277:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.VirtualMachineInfoProviderProxy(from, serviceLocator);
                case 3634005803:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Sso.UisTokenProviderProxy(from, serviceLocator);
                case 3633703088:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.ApplicationControlSessionFactoryProxy(from, serviceLocator);
                case 3626296076:
                    return new NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.InputProcessorFactoryProxy(from, serviceLocator);
                // Ksde license events are distinct from KisLicenseStatusCheckerProxy at
                // 3832158860.
                case 3634495778:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeLicenseEventsSubscription(from, serviceLocator);
                case 3682565559:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.Ui.WhoCallsPromoChangedEventsSubscription(from, serviceLocator);
                case 3661893718:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductUpdate.ProductUpdateFacadeProxy(from, serviceLocator);
                // AntiBanner information differs from Dnt.DntInformationProxy at 3929320559.
                case 3638757291:
                    return new NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.AntiBannerInformationProxy(from, serviceLocator);
                case 3636746700:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.KesTrialEventsCollectorProxy(from, serviceLocator);
                case 3688089301:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade.FdePasswordRequestEventsSubscription(from, serviceLocator);
                case 3698687659:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskTypeProxy(from, serviceLocator);
                case 3690242258:
                    return new NorveVia.Platform.NativeInterop.Eka.SafekidsIntegration.SafeKidsInitializationNotificationProxy(from, serviceLocator);
                case 3689448466:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.PasswordGeneratorProxy(from, serviceLocator);
                case 3724102698:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.PersonalCloudStatusEventsSubscription(from, serviceLocator);
                case 3767534215:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.IpmStatisticsProxy(from, serviceLocator);
                case 3749765519:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.SkinStorageProxy(from, serviceLocator);
                case 3747676185:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.ActivationRequiredFormHandlerProxy(from, serviceLocator);
                // The backup tasks provider events pair with the provider at 3902860407.
                case 3735255595:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.BackupTasksProviderEventsSubscription(from, serviceLocator);
                case 3787797398:
                    return new NorveVia.Platform.NativeInterop.Eka.BlMock.ResolverMetadataProviderProxy(from, serviceLocator);
                case 3807179772:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.MultiProductNotificationLockProxy(from, serviceLocator);
                case 3799470767:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSettingsFacadeFactoryProxy(from, serviceLocator);
                // Eka.Ipm is a different namespace from ProductPlatform.Ipm.
                // IpmExtendLicenseContentProviderProxy at 3905504433 also lives in Eka.Ipm.
                case 3795059251:
                    return new NorveVia.Platform.NativeInterop.Eka.Ipm.FilteringParamsUpdaterProxy(from, serviceLocator);
                case 3792958345:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.KesKartMigrationDistributiveEventsSubscription(from, serviceLocator);
                case 3807483855:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.LicenseNameInfoProviderProxy(from, serviceLocator);
                case 3842521949:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.FilteredTaskEventsSubscriptionProxy(from, serviceLocator);
                case 3832158860:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksde.KisLicenseStatusCheckerProxy(from, serviceLocator);
                case 3829022196:
                    return new NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.BlockingProcessCollectionProxy(from, serviceLocator);
                case 3815066579:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.AsyncFileInfoRequesterProxy(from, serviceLocator);
                case 3845152868:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProtectionScore.ProtectionScoreEventsSubscription(from, serviceLocator);
                case 3876036157:
                    return new NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.SettingsExporterProxy(from, serviceLocator);
                case 3869841819:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskStateEventsSubscriptionProxy(from, serviceLocator);
                case 3846431172:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ApplicationInfoProviderProxy(from, serviceLocator);
                case 3879570428:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Activation.ActivationErrorHandlerProxy(from, serviceLocator);
                case 3904051706:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.Services.ProductControllerProxy(from, serviceLocator);
                case 3902860407:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.BackupTasksProviderProxy(from, serviceLocator);
                case 3887909162:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.DebuggingMechanismsFacadeEventsSubscription(from, serviceLocator);
                case 3882547008:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Certificates.SystemStoreTraitsProviderProxy(from, serviceLocator);
                case 3905504433:
                    return new NorveVia.Platform.NativeInterop.Eka.Ipm.IpmExtendLicenseContentProviderProxy(from, serviceLocator);
                case 3929320559:
                    return new NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.DntInformationProxy(from, serviceLocator);
                case 3927689764:
                    return new NorveVia.Platform.NativeInterop.Eka.BlTestFacade.KisTestFacadeProxy(from, serviceLocator);
                case 3915263987:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.TrialReactivateInfoProviderProxy(from, serviceLocator);
                case 3934344456:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.PurchaseActionProxy(from, serviceLocator);
                case 3942620466:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.AbTest.ABTestControlProxy(from, serviceLocator);
                case 3940775518:
                    return new NorveVia.Platform.NativeInterop.Eka.AvpInstaller.AvpInstallerProxy(from, serviceLocator);
                case 3936230398:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.LargeFilesUpdateEventsSubscription(from, serviceLocator);
                case 3936083269:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HomeDeviceProtection.HomeNetworkManagerEventsSubscription(from, serviceLocator);
                case 3952917146:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.ApplicationControlProxy(from, serviceLocator);
                case 3965064929:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskProxy(from, serviceLocator);
                case 3961570748:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.UINotificationQueueEventsSubscription(from, serviceLocator);
                case 3960637724:
                    return new NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles.JunkFileRepositoryProxy(from, serviceLocator);
                case 3968675022:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.InitModeFirstWindowInfoProxy(from, serviceLocator);
                // Id 4018196012 is out of order. AsyncOperationControllerProxy sits in the root
                // Eka namespace.
                case 4018196012:
                    return new NorveVia.Platform.NativeInterop.Eka.AsyncOperationControllerProxy(from, serviceLocator);
                case 3978751892:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.ShellexManagerProxy(from, serviceLocator);
                case 3976145497:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.SkippedBalloonsProxy(from, serviceLocator);
                // The doubled "ProxyProxy" suffix is part of the type name.
                case 3974734126:
                    return new NorveVia.Platform.NativeInterop.Eka.WebControlTask.TestAccessProxyProxy(from, serviceLocator);
                case 4027881894:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskManagerProxy(from, serviceLocator);
                case 4062491241:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.CryptoManager.CryptoManagerProxy(from, serviceLocator);
                case 4053388863:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.MarketplaceContentManagerProxy(from, serviceLocator);
                case 4042073761:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.VulnerabilityPrevention.UnwantedBlockingApplicationsMonitorEventsSubscription(from, serviceLocator);
                case 4032846874:
                    return new NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.StatisticsSendCheckerProxy(from, serviceLocator);
                // Mdr blob state events pair with MdrBlobKeeperProxy at 4107218944.
                case 4067615952:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr.MdrBlobStateEventsSubscription(from, serviceLocator);
                case 4078529835:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.SimplifiedModeEventsSubscription(from, serviceLocator);
                case 4073792494:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.MicControlProcessTerminatorProxy(from, serviceLocator);
                case 4072885875:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.KsnAgreementRequstBreakerEventsSubscription(from, serviceLocator);
                case 4067655124:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Reporting.ActivityReportEventsSubscription(from, serviceLocator);
                case 4081767888:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.BrowserPluginsInfoProviderProxy(from, serviceLocator);
                case 4105388563:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.UcpRegistrationAlertProxy(from, serviceLocator);
                case 4094228214:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.MarketplaceEntryPointManagerProxy(from, serviceLocator);
                case 4092295959:
                    return new NorveVia.Platform.NativeInterop.Eka.BlTestFacade.WifiMockFacadeProxy(from, serviceLocator);
                case 4107218944:
                    return new NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr.MdrBlobKeeperProxy(from, serviceLocator);
                // The home device searcher events pair with the searcher at 4254364595.
                case 4169036332:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HomeDeviceProtection.HomeDeviceSearcherEventsSubscription(from, serviceLocator);
                case 4160241887:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Kfa.Licensing.KfaLicenseTransformEventsSubscription(from, serviceLocator);
                case 4110545457:
                    return new NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFactChangedEventSubscription(from, serviceLocator);
                case 4108593330:
                    return new NorveVia.Platform.NativeInterop.Eka.Ui.SystemShutdownBlockerProxy(from, serviceLocator);
                case 4206670656:
                    return new NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config.UpdatableExcludesViewProxy(from, serviceLocator);
                case 4224922431:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HomeDeviceProtection.OpenPortsScannerEventsSubscription(from, serviceLocator);
                case 4218931001:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.RequestTierControllerProxy(from, serviceLocator);
                case 4214361493:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.StateChangeRequestCompletionCallbackProxy(from, serviceLocator);
                case 4227729279:
                    return new NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.AccessControlProxy(from, serviceLocator);
                // Id 4278743620 is placed before 4254364595.
                case 4278743620:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.ProductUpdate.ErrorReportNotificationsSubscription(from, serviceLocator);
                case 4254364595:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.HomeDeviceProtection.HomeDeviceSearcherProxy(from, serviceLocator);
                case 4242822670:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.AgreementsPathExProxy(from, serviceLocator);
                case 4235362941:
                    return new NorveVia.Platform.NativeInterop.Eka.Kis.TicketRefreshSchedulerProxy(from, serviceLocator);
                case 4286116074:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.RequestTierSuccessHandlerProxy(from, serviceLocator);
                case 4286326124:
                    return new NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ProtectionStateProxy(from, serviceLocator);
                case 4287515620:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.Licensing.ProductLicensingProxy(from, serviceLocator);
                // At 4291294059 this is the largest id, 3673236 below uint.MaxValue (4294967295).
                // Any id above it can only reach the default branch.
                case 4291294059:
                    return new NorveVia.Platform.NativeInterop.Eka.BusinessLayer.DefaultCodeInfoProviderProxy(from, serviceLocator);
                // Any id without a case lands here while the locator is non-null. X formats the
                // uint as uppercase hex without padding, so id 4096 gives "struct with id 0x1000"
                // and id 0 gives "struct with id 0x0". A wrapper type that exists but has no case
                // here also ends in this exception.
                default:
                    throw new NotSupportedException($"struct with id 0x{id:X}");
            }
        // This throw is reached only when serviceLocator is null; no proxy is built and `from` is
        // left untouched. The one-argument ArgumentException constructor sets just the message, so
        // ParamName stays null.
        throw new ArgumentException("failed: serviceLocator");
    }
}
