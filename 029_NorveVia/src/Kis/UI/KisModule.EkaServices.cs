/*
 * Binds the native-interop service interfaces and event-subscription types that the UI consumes
 * into the module's shared `_container`, all inside one method of the partial `KisModule` class.
 * Most entries go through `RegisterEkaService` with no condition. Optional entries carry a
 * predicate: a constant true, the safe-mode check, the edition check or a product-feature lookup.
 * Some entries are tied to a `FeatureId` instead. A few are plain `RegisterType` mappings. The
 * only state involved is `_container` and the checks `IsNotSafeMode` and `IsNotZennonixFs`. The
 * one binding chosen on the spot, with a stub type, is `IProcessInfoProvider`.
 */
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.FactoryProvider;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.Avpmain;
using NorveVia.Platform.NativeInterop.Eka.AvpInstaller;
using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;
using NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFeedback;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.Parctrl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.NativeInterop.Eka.Bl.Reporting;
using NorveVia.Platform.NativeInterop.Eka.Bl.Sso;
using NorveVia.Platform.NativeInterop.Eka.Bl.Upgrade;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
using NorveVia.Platform.NativeInterop.Eka.Cf;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips;
using NorveVia.Platform.NativeInterop.Eka.Ksn.TimeControl;
using NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.Product.Certificates;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.Credentials;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Platform.UI.Shell.IoC;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.SystemInfo;

namespace NorveVia.Kis.UI
{
    /// <summary>
    /// KIS plugin.
    /// </summary>
    public partial class KisModule : PlatformModule
    {
		/// <summary>
		/// Works only through calls on `_container` and returns nothing. Predicates are handed over
		/// as delegates or method groups, so the checks inside them run whenever the receiving
		/// method invokes them, not while this method runs. The exception is the `IsNotSafeMode()`
		/// branch further down, which is evaluated here. Calling this method a second time repeats
		/// every registration.
		/// </summary>
		private void InitializeEkaServices()
		{
			_container.RegisterEkaService<IReportStateProvider>();
			_container.RegisterEkaService<IRestartControlFacade>();
			_container.RegisterEkaService<ISelfDefenceControlFacade>();
			_container.RegisterEkaService<IProcessController>();
			_container.RegisterEkaService<IModuleInfoProvider>();
			_container.RegisterEkaService<ISystemPerformanceInfoProvider>();
			_container.RegisterEkaService<IUiSafeBrowserLauncher>();
			_container.RegisterEkaService<ISafeBrowsersListGetter>();
			_container.RegisterEkaService<IUserExperience>();
			_container.RegisterEkaService<INhdpFeatureFeedbackSender>();
			_container.RegisterEkaService<IAsyncFileInfoRequester>();
			_container.RegisterEkaService<IErrorReportingService>();
			_container.RegisterEkaService<IBetaFeedbackReportingService>();
			_container.RegisterEkaService<IUcpSettingsFacade>();
			_container.RegisterEkaService<IUserUrlReservationManager>();
			_container.RegisterEkaService<IUisTokenProvider>();
			// Unlike almost every other EKA registration here, this one passes an explicit
			// `LifetimeType.Container`; the calls around it pass no lifetime argument at all.
			_container.RegisterEkaService<IUcpRegistrationService>(LifetimeType.Container);
			_container.RegisterEkaService<ICredentialsDataCleaner>();
			_container.RegisterEkaService<IAvStatisticsProvider>();
			// Concrete subscription classes such as this one go through the same generic call as
			// the service interfaces. They are generally registered next to the interface whose
			// events they carry.
			_container.RegisterEkaService<ProductUpdateNotificationsSubscription>();
			_container.RegisterEkaService<IAvpInstallerFactory>();
			_container.RegisterEkaService<IApplicationSecurityRatingProvider>();
			_container.RegisterEkaService<BalloonQueueEventsSubscription>();
			_container.RegisterEkaService<IBalloonQueue>();
			// The lambda ignores all state and returns true, so the optional form is used here
			// with a condition that can never be false. The next two lines follow the same
			// pattern.
			_container.RegisterEkaOptionalService<IThreatsInfoProvider>(() => true);
			_container.RegisterEkaOptionalService<IRollbackInfoProvider>(() => true);
			_container.RegisterEkaOptionalService<IThreatsOperations>(() => true);
			// `IThreatOperations` is a different type from `IThreatsOperations` two lines above.
			// The one above is registered as optional, and this one is registered unconditionally.
			_container.RegisterEkaService<IThreatOperations>();
			_container.RegisterEkaService<IQbUserFacade>();
			_container.RegisterEkaService<IThreatRegistry>();
			_container.RegisterEkaService<ThreatEventsSubscription>();
			_container.RegisterEkaService<IModuleKsnInfoProvider>();
			_container.RegisterEkaService<IPurchaseCertificateChecker>();
			_container.RegisterEkaService<IKsnStatusProvider>();
			_container.RegisterEkaService<ICloudInfoService>();
			_container.RegisterEkaService<INewsNotifications>();
			_container.RegisterEkaService<ISslExcludesView>();
			_container.RegisterEkaService<IUpdatableExcludesView>();
			_container.RegisterEkaService<IApplicationSettings>();
			_container.RegisterEkaService<ITaskSettingsConfiguration>();
			_container.RegisterEkaService<IActionsExecuter>();
			_container.RegisterEkaService<ICommonActionsExecuter>();
			// This is a plain container mapping from the interface to the
			// `NotificationFactoryProvider` class, not an EKA registration. The implementation
			// type is named here instead of being supplied by the native side.
			_container.RegisterType<INotificationFactoryProvider, NotificationFactoryProvider>();
			_container.RegisterEkaService<IThreatGroupProvider>();
			_container.RegisterEkaService<IErrorReportDlgCallback>();
			_container.RegisterEkaService<ErrorReportNotificationsSubscription>();
			_container.RegisterEkaService<ISettingsControlFacade>();
			_container.RegisterEkaService<IProductSettingsUpgrader>();
			_container.RegisterEkaService<ITrafficStatisticsProvider>();
			_container.RegisterEkaService<IReportsWriterService>();
			_container.RegisterEkaService<ReportsWriterEventsSubscription>();
			_container.RegisterEkaService<ISecureInputService>();
			_container.RegisterEkaService<IAccessNotifyEventsFacadeSubscription>();
			_container.RegisterEkaService<IRunningSessionsProvider>();
			_container.RegisterEkaService<ISecureTouch>();
			_container.RegisterEkaService<IProtectionPauseFacade>();
			_container.RegisterEkaService<IDntInformation>();
			_container.RegisterEkaService<IProductExitLocker>();
			_container.RegisterEkaService<ZalsalioDownloadEventsSubscription>();
			_container.RegisterEkaService<ZalsalioInstallationDetectionEventsSubscription>();
			_container.RegisterEkaService<IQrCodePromo>();
			_container.RegisterEkaService<IZalsalioPromo>();
			// Optional registration with no predicate argument, in contrast to the optional calls
			// above that pass one.
			_container.RegisterEkaOptionalService<IDetectPasskeyPromo>();
			_container.RegisterEkaService<ZalsalioPromoChangedEventsSubscription>();
			_container.RegisterEkaService<IWhoCallsPromo>();
			_container.RegisterEkaService<WhoCallsPromoChangedEventsSubscription>();
			_container.RegisterEkaService<ISettingsImporter>();
			_container.RegisterEkaService<ISettingsExporter>();
			_container.RegisterEkaService<IApplicationControlSessionFactory>();
			_container.RegisterEkaService<IFirewallControlSessionFactory>();
			_container.RegisterEkaService<IBasesInfoProvider>();
			_container.RegisterEkaService<IBasesGracePeriodProvider>();
			_container.RegisterEkaService<BasesGracePeriodEventsSubscription>();
			// `IsNotSafeMode` is passed as a method group rather than called, so the safe-mode
			// check is deferred to whenever the predicate is invoked. The same deferred check
			// guards the next two registrations.
			_container.RegisterEkaOptionalService<ISelfDefenceControl>(IsNotSafeMode);
			_container.RegisterEkaOptionalService<IApplicationInfoProvider>(IsNotSafeMode);
			_container.RegisterEkaOptionalService<ITaskSettingsConfigurator>(IsNotSafeMode);
			// This service depends on the IsNotZennonixFs edition check rather than on safe mode.
			_container.RegisterEkaOptionalService<IUpaoPeriodProvider>(IsNotZennonixFs);
			_container.RegisterEkaService<KsdeDownloadEventsSubscription>();
			_container.RegisterEkaService<KsdeInstallationStateEventsSubscription>();
			// The same numeric argument is passed to all six unwanted/ignored product
			// registrations, so the registries, their event interfaces and their subscriptions
			// share one value. Any change to it must be made on all six lines together.
			_container.RegisterEkaService<IUnwantedProductRegistry>(1229797175u);
			_container.RegisterEkaService<IUnwantedProductRegistryEvents>(1229797175u);
			_container.RegisterEkaService<UnwantedProductRegistryEventsSubscription>(1229797175u);
			_container.RegisterEkaService<IIgnoredProductRegistry>(1229797175u);
			_container.RegisterEkaService<IIgnoredProductRegistryEvents>(1229797175u);
			_container.RegisterEkaService<IgnoredProductRegistryEventsSubscription>(1229797175u);
			// The statistics sender and uninstall launcher that follow take no numeric argument,
			// unlike the six registry lines above.
			_container.RegisterEkaService<IUnwantedProductStatisticsSender>();
			_container.RegisterEkaService<IUnwantedProductUninstallLauncher>();
			_container.RegisterEkaService<ICategoryRankProvider>();
			_container.RegisterEkaService<IVapmUserPermissionsChecker>();
			// Each of the outdated, unwanted and weak-settings blocking monitors has its events
			// interface and subscription registered in pairs here. The three monitor interfaces
			// themselves follow after all three pairs.
			_container.RegisterEkaService<IOutdatedBlockingApplicationsMonitorEvents>();
			_container.RegisterEkaService<OutdatedBlockingApplicationsMonitorEventsSubscription>();
			_container.RegisterEkaService<IUnwantedBlockingApplicationsMonitorEvents>();
			_container.RegisterEkaService<UnwantedBlockingApplicationsMonitorEventsSubscription>();
			_container.RegisterEkaService<IWeakSettingsBlockingApplicationsMonitorEvents>();
			_container.RegisterEkaService<WeakSettingsBlockingApplicationsMonitorEventsSubscription>();
			_container.RegisterEkaService<IOutdatedBlockingApplicationsMonitor>();
			_container.RegisterEkaService<IUnwantedBlockingApplicationsMonitor>();
			_container.RegisterEkaService<IWeakSettingsBlockingApplicationsMonitor>();
			// The lambda captures `_container` and resolves `IProductFeaturesProvider` each time
			// it is invoked, not at this line. It then checks only `IsAvailable` for
			// `KsdeFacadeFeature`. `IKsdeFacadeProvider` on the following line is registered
			// without any such check.
			_container.RegisterEkaOptionalService<IKsdeUiNavigator>(() => _container.Resolve<IProductFeaturesProvider>()
				.GetFeatureById(FeatureId.KsdeFacadeFeature).IsAvailable);
			_container.RegisterEkaService<IKsdeFacadeProvider>();
			_container.RegisterEkaService<IOutdatedProductRegistry2>();
			_container.RegisterEkaService<IExtendedUpdateStatusProvider>();
			_container.RegisterEkaService<IOutdatedProductUpdateLauncher>();
			_container.RegisterEkaService<OutdatedProductRegistryEventsSubscription>();
			// Both the `ExtendedUpdateStatusEvents` type and its subscription are registered as
			// concrete types, next to the status provider registered three lines earlier.
			_container.RegisterEkaService<ExtendedUpdateStatusEvents>();
			_container.RegisterEkaService<ExtendedUpdateStatusEventsSubscription>();
			_container.RegisterEkaService<IIgnoredUpdateRegistry>();
			_container.RegisterEkaService<IgnoredUpdateRegistryEventsSubscription>();
			_container.RegisterEkaService<IPatchManagementScanNotificationFeedback>();
			_container.RegisterEkaService<IPatchManagementProductNotificationFeedback>();
			_container.RegisterEkaService<ICurrentTimeProvider>();
			_container.RegisterEkaService<IAntiBannerInformation>();
			_container.RegisterEkaService<IPrimaryDomainGetter>();
			_container.RegisterEkaService<IKsdeBundleInfo>();
			// Each home-network service is followed directly by its events subscription: the
			// network manager, the device registry, the device searcher and the wireless
			// weak-settings provider.
			_container.RegisterEkaService<IHomeNetworkManager>();
			_container.RegisterEkaService<HomeNetworkManagerEventsSubscription>();
			_container.RegisterEkaService<IHomeDeviceRegistry>();
			_container.RegisterEkaService<HomeDeviceRegistryEventsSubscription>();
			_container.RegisterEkaService<IHomeDeviceSearcher>();
			_container.RegisterEkaService<HomeDeviceSearcherEventsSubscription>();
			_container.RegisterEkaService<IWirelessWeakSettingsProvider>();
			_container.RegisterEkaService<WirelessWeakSettingsEventsSubscription>();
			// These four registrations are tied to `FeatureId.WeakSettings` through the feature
			// variant of the call. The per-user facade subscription on the line after them uses
			// the plain call and carries no feature id.
			_container.RegisterEkaFeatureService<WeakSettingsScanStateEventsSubscription>(FeatureId.WeakSettings);
			_container.RegisterEkaFeatureService<IWeakSettingsPerUserFacadeFactory>(FeatureId.WeakSettings);
			_container.RegisterEkaFeatureService<IWeakSettingsScanManager>(FeatureId.WeakSettings);
			_container.RegisterEkaFeatureService<WeakSettingsAutoDetectionStateEventsSubscription>(FeatureId.WeakSettings);
			_container.RegisterEkaService<WeakSettingsPerUserFacadeEventsSubscription>();
			_container.RegisterEkaService<INotificationSettingsProvider>();
			_container.RegisterEkaService<INotificationSettingsFacadeFactory>();
			_container.RegisterEkaService<IAutoExcludesView>();
			_container.RegisterEkaService<IFilteredTaskEventsSubscription>();
			_container.RegisterEkaService<ShowNewsNotificationsEventsSubscription>();
			// The drive health monitor, its events interface and its subscription are registered
			// as a group of three consecutive calls.
			_container.RegisterEkaService<IDriveHealthMonitor>();
			_container.RegisterEkaService<IDriveHealthMonitorEvents>();
			_container.RegisterEkaService<DriveHealthMonitorEventsSubscription>();
			_container.RegisterEkaService<ILocalFilesCrawlerFactory>();
			_container.RegisterEkaService<IBackupTaskFactory>();
			_container.RegisterEkaService<IFaviconDownloader>();
			// Several interfaces end in a 2. They are registered as written, and code that
			// resolves them must ask for those exact interface types.
			_container.RegisterEkaService<IUserAccountsCompromiseChecker2>();
			_container.RegisterEkaService<IDetectedCompromisedAccountsStorage2>();
			_container.RegisterEkaService<IUserAccountsCheckFeatureShownStorage>();
			_container.RegisterEkaService<ISupportInfoCollector>();
			_container.RegisterEkaService<SupportInfoCollectorEventsSubscription>();
			_container.RegisterEkaService<DetectedCompromisedAccountsStorageEventsSubscription>();
			_container.RegisterEkaService<ISystemStoreTraitsProvider>();
			_container.RegisterEkaService<IProductModeForceActivation>();
			_container.RegisterEkaService<ProductModeForceActivationChangedEventSubscription>();
			_container.RegisterEkaService<IBannedHosts>();
			// Both alert types are registered by their concrete class with an explicit
			// `LifetimeType.Container`, through `RegisterType` rather than the EKA call. Consumers
			// resolve them by class, not by interface.
			_container.RegisterType<CancelAlertService>(LifetimeType.Container);
			_container.RegisterType<AlertQueueWithCancelation>(LifetimeType.Container);
			_container.RegisterEkaService<IProductIconControl>();
			_container.RegisterEkaService<IUserAccountInfoProvider>();
			_container.RegisterEkaService<IPasswordGenerator>();
			// This check runs immediately, unlike the deferred predicates. Either branch binds
			// `IProcessInfoProvider`, so consumers resolve the same interface in both modes.
			// Outside safe mode the native service is used; in safe mode `ProcessInfoProviderStub`
			// is mapped instead.
			if (IsNotSafeMode()) {
				_container.RegisterEkaService<IProcessInfoProvider>();
			} else {
				_container.RegisterType<IProcessInfoProvider, SafeMode.ServicesStub.ProcessInfoProviderStub>();
			}
			_container.RegisterEkaService<IActivityReport>();
			_container.RegisterEkaService<ActivityReportEventsSubscription>();
			_container.RegisterEkaService<IUiSessionsUsageController>();
			// `OperatingSystemInfo.IsWindowsServer` is read once, here, to pick which of two
			// numeric arguments goes with the `ISkippedBalloons` registration. Server and
			// non-server systems therefore register it with different values.
			_container.RegisterEkaService<ISkippedBalloons>(OperatingSystemInfo.IsWindowsServer ? 334720776u : 3919377539u);
			_container.RegisterEkaService<ISystemProxyCredentialsManager>();
			_container.RegisterEkaService<IMultiProductNotificationLock>();
			// This local predicate is shared by the two browser plugin registrations below, so the
			// service and its event subscription always follow the same rule. It returns false
			// without touching the container when IsNotZennonixFs is false. Only otherwise does it
			// resolve the feature provider and require VulnerabilityHandler to be available and
			// not blocked.
			bool isVulnerabilityHandlerAvailable() {
				// Returning before the resolve keeps the feature lookup out of the path entirely
				// when the edition check fails.
				if (!IsNotZennonixFs()) return false;
				IProductFeaturesProvider featuresProvider = _container.Resolve<IProductFeaturesProvider>();
				IProductFeature? mainFeature = featuresProvider.GetFeatureById(FeatureId.VulnerabilityHandler);
				// This condition is stricter than the one used for `IKsdeUiNavigator` above, which
				// tests only `IsAvailable` and does not look at blocking.
				return mainFeature.IsAvailableAndNotBlocked();
			}
			_container.RegisterEkaOptionalService<IBrowserPluginsInfoProvider>(isVulnerabilityHandlerAvailable);
			_container.RegisterEkaOptionalService<BrowserPluginsInfoEventsSubscription>(isVulnerabilityHandlerAvailable);
			// Optional registration without a predicate, like `IDetectPasskeyPromo` earlier.
			_container.RegisterEkaOptionalService<IReportInfoProvider>();
			_container.RegisterEkaService<IVpnFeatureChecker>();
			// The scanner and its events subscription are both bound to `FeatureId.OpenPortsScan`
			// through the feature-controlled call. If that id is changed on one line, it must be
			// changed on the other as well to keep them in step.
			_container.RegisterFeatureControlledService<IOpenPortsScanner>(FeatureId.OpenPortsScan);
			_container.RegisterFeatureControlledService<OpenPortsScannerEventsSubscription>(FeatureId.OpenPortsScan);
			_container.RegisterEkaService<ISsoOptionsAvailabilityProvider>();
			// The protection score provider is paired with its subscription on the next line,
			// following the same service-then-subscription order as most pairs in this method.
			_container.RegisterEkaService<IProtectionScoreProvider>();
			_container.RegisterEkaService<ProtectionScoreEventsSubscription>();
			_container.RegisterEkaService<IMicControlProcessTerminator>();
			_container.RegisterEkaService<IWlanAccessLimitationStatus>();
			_container.RegisterEkaService<WlanAccessLimitationStatusEventsSubscription>();
			// The status tracker and its subscription form the last such pair.
			// `IDeviceGuardCompatibilityState` after them has no subscription registered here.
			_container.RegisterEkaService<IKdoStatusTracker>();
			_container.RegisterEkaService<KdoStatusEventsSubscription>();
			_container.RegisterEkaService<IDeviceGuardCompatibilityState>();
		}
    }
}
