/*
 * Fills the module's dependency container, held in the shared _container field, with every type
 * the UI resolves later. RegisterTypes first runs a fixed chain of feature Initialize helpers. It
 * then registers views with their view-model factories, concrete services, interface mappings,
 * optional services and Eka services directly. Some registrations point several interfaces at one
 * concrete registration. Others wrap a service in OptionalService with an availability predicate,
 * and one such predicate reads another optional service's availability. The method ends with the
 * activation-parameters step, and everything else it does happens before that.
 */
using System;
using NorveVia.Kis.UI.Services.UiNotifications;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Alerts;
using NorveVia.UI.Core.Services;
using NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.TotalScan;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Kis.UI.Activity.View;
using NorveVia.Kis.UI.Activity.ViewModel;
using NorveVia.Kis.UI.DefaultSecurityApplicationNotification.View;
using NorveVia.Kis.UI.DefaultSecurityApplicationNotification.ViewModel;
using NorveVia.Kis.UI.DownloadSafeKids.View;
using NorveVia.Kis.UI.DownloadSafeKids.ViewModel;
using NorveVia.Kis.UI.FocusedMode.View;
using NorveVia.Kis.UI.FocusedMode.ViewModel;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.News.View;
using NorveVia.Kis.UI.News.ViewModel;
using NorveVia.Kis.UI.NetworkMonitor.View;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.Services.Feature;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.KnownTierConverter;
using NorveVia.Kis.UI.Services.PromotabilityProviders;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.WebBrowser.View;
using NorveVia.Kis.UI.WebBrowser.ViewModel;
using NorveVia.Kis.UI.NotificationCenter;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.ViewModelProvider;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Kis.UI.Toasts;
using NorveVia.Kis.UI.WhoCalls.View;
using NorveVia.Kis.UI.WhoCalls.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.NetworkServices;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement;
using NorveVia.Platform.UI;
using NorveVia.Platform.UI.Ksn.ViewModel;
using NorveVia.Platform.UI.Ksn.View.FileAdvisor;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.Platform.UI.SystemInfo.View;
using NorveVia.Platform.UI.SystemInfo.ViewModel;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Controls;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Core.Browser.Services.Scheme;
using NorveVia.Kis.UI.Alerts;
using NorveVia.Kis.UI.AIScamProtection;
using NorveVia.Kis.UI.AIScamProtection.View;
using NorveVia.Kis.UI.AIScamProtection.ViewModel;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.UI.Common.Threading;
using NorveVia.Kis.UI.Agreements.Tfu.Window.Services;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.SystemInfo.View;
using NorveVia.Kis.UI.SystemInfo.ViewModel;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.WindowsTroubleshooting.View;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.WindowsTroubleshooting.ViewModel;
using NorveVia.Kis.UI.GamingMode.Service;
using NorveVia.Kis.UI.PrivacyProtection.FeatureList.Service;
using NorveVia.Kis.UI.HypervisorSupport.HypervisorUnavailable.Service;
using NorveVia.Kis.UI.CompromisedAccounts.Notifications.Service;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.ActivateTrialPromoMessage.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.ActivateTrialPromoMessage.Services.Interfaces;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputerLaunch;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;
using NorveVia.Kis.UI.RemoteControlDetection.NewApplicationDetected.Service;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.AiAgentsControl;
using NorveVia.Kis.UI.Services.AiUsage;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.OpenPortsScanner;
using NorveVia.Kis.UI.Services.PerformanceTools;
using NorveVia.Kis.UI.Services.PromotabilityProviders.Interfaces;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Kis.UI.Services.UiSession;
using NorveVia.Kis.UI.Services.User;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.VulnerabilityMonitor.Service;
using NorveVia.Platform.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.UI.Shell.AiAgentsControl;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Platform.Services.AiUsage;
using NorveVia.Kis.UI.Services.Updater;

namespace NorveVia.Kis.UI
{
	public partial class KisModule : PlatformModule
	{
		/// <summary>
		/// Each Initialize call below is a member of this partial class. They run in this order,
		/// before any of the direct _container registrations that follow them in this method.
		/// </summary>
		protected override void RegisterTypes()
		{
			InitializeEnvironment();
			InitializeFinalizationSteps();
			InitializeWarmupSteps();
			InitializeEkaServices();
			InitializeCommonServices();
			InitializeProgressTaskBar();
			InitializeDashboard();
			// The explicit base. prefix calls PlatformModule's own InitializeSafeModeStubs even if
			// this class declares an override, so any override is bypassed here.
			base.InitializeSafeModeStubs();
			InitializeAgreements();
			InitializeAccount();			
			InitializeMigration();
			InitializeSettings();
			InitializeLicenseActivationTypes();
			InitializeSafeBankingTypes();
			InitializeHelp();
			InitializeSecondaryWindows();
			InitializeFeatures();
			InitializeScans();
			InitializeParentalControl();
			InitializeReports();
			InitializeUcp();
			InitializeZalsalio();
			InitializeIpm();
			InitializeProtection();
			InitializeProcessMonitor();
			InitializeProductPasswordProtection();
			InitializeSupport();
			InitializeKsn();
			InitializeEncryption();
			InitializeFileShredder();
			InitializeVpn();
			InitializePups();
			InitializePatchManagement();
			InitializeHomeDeviceProtection();
			InitializeWeakSettings();
			InitializeAntiTheft();
			InitializeRemoteControlDetection();
			InitializeSafeKids();
			InitializePerformanceTools();
			InitializeIncompatibleSoftware();
			InitializeChat();
			InitializeWifiAnalyzer();
			InitializePremiumIdentityShield();
			InitializeBackup();
			InitializeSalesPitches();
			InitializeProtectionScore();
			InitializePrivacyCleaner();

			// The menu panel views are registered first. Then each window or page is paired with
			// its view model through RegisterViewAndViewModelFactory, one call per view.
			RegisterMenuPanelViews();
			_container.RegisterViewAndViewModelFactory<TurnOnFocusedModeWindow, TurnOnFocusedModeViewModel>();
			_container.RegisterViewAndViewModelFactory<DeviceGuardWarning, DeviceGuardWarningViewModel>();
			_container.RegisterViewAndViewModelFactory<LimitedSupportWarning, LimitedSupportWarningViewModel>();
			_container.RegisterViewAndViewModelFactory<NewsArticleErrorPage, NewsArticleErrorPageViewModel>();
			_container.RegisterViewAndViewModelFactory<WindowsTroubleshootingWizard, WindowsTroubleshootingWizardViewModel>();
			_container.RegisterViewAndViewModelFactory<BrowserWarmupSpinnerPage, BrowserWarmupSpinnerViewModel>();
			_container.RegisterViewAndViewModelFactory<WhoCallsIntegrationPage, WhoCallsIntegrationViewModel>();
			_container.RegisterViewAndViewModelFactory<DownloadSafeKidsPage, DownloadSafeKidsViewModel>();
			// No LifetimeType argument is passed, so the verifier gets the container's default
			// lifetime, unlike the Perceived registrations further down.
			_container.RegisterType<IUriSchemeVerifier, UriSchemeVerifier>();
			
			// The network monitor window goes through the safe-mode-stub helper and gets an
			// explicit factory that builds the window with new. Its inner NetworkMonitorView is
			// registered separately just below.
			RegisterWindowAndViewModelWithSafeModeStub<NetworkMonitorWindow,
			                                           NetworkMonitorViewModel>(
				() => new NetworkMonitorWindow()
			);

			_container.RegisterView<NetworkMonitorView>();			

			// LifetimeType.Perceived is passed explicitly here and on many registrations below.
			// Calls without an argument fall back to whatever lifetime the container uses by
			// default.
			_container.RegisterType<PopupWindowPlacementService>(LifetimeType.Perceived);
			
			// AlertDispatcher is registered once as a concrete type. The two MapInterface calls
			// then route both IAlertDispatcher and PlatformAlertDispatcher to that one
			// registration instead of registering the class again.
			_container.RegisterType<AlertDispatcher>();
			_container.MapInterface<IAlertDispatcher, AlertDispatcher>();
			_container.MapInterface<PlatformAlertDispatcher, AlertDispatcher>();
			// The delegate defers resolution: each call of the Func runs
			// c.Resolve<IApplicationInfoProvider>() at that moment. A consumer can therefore take
			// the Func in its constructor and fetch the provider only when it first needs it.
			_container.RegisterType<Func<IApplicationInfoProvider>>(
				(c) => () =>c.Resolve<IApplicationInfoProvider>()
			);
			// The factory lambda ignores its container parameter and resolves
			// CpuCountLimitedConcurrencyTaskFactory from the _container field each time it builds
			// an AsyncLazyFactory.
			_container.RegisterType<AsyncLazyFactory>((container)=>new AsyncLazyFactory(_container.Resolve<CpuCountLimitedConcurrencyTaskFactory>()));
			
			// Sorter and validator are Perceived. The view-model provider below uses the default
			// lifetime and is exposed under two interfaces through MapInterface.
			_container.RegisterType<NotificationsSorter>(LifetimeType.Perceived);
			_container.RegisterType<NotificationsValidator>(LifetimeType.Perceived);
			_container.RegisterType<NotificationCenterViewModelProvider>();
			// Both INotificationCenterViewModelProvider and IScrollableViewProvider map to the
			// single NotificationCenterViewModelProvider registration above.
			_container.MapInterface<INotificationCenterViewModelProvider, NotificationCenterViewModelProvider>();
			_container.MapInterface<IScrollableViewProvider, NotificationCenterViewModelProvider>();
			// The view type is written as NotificationCenter.View.NotificationCenter because
			// NotificationCenter alone also names an imported namespace.
			_container.RegisterViewAndViewModelFactory<NotificationCenter.View.NotificationCenter, NotificationCenterContainerViewModel>();
			_container.RegisterViewAndViewModelFactory<NotificationCenter.View.NotificationCenterActiveThreats, ActiveThreatsViewModel>();
			// The webcam manager is registered only when IsNotZennonixFs holds. Code that depends on
			// it must go through OptionalService and check IsAvailable instead of resolving it
			// directly.
			_container.RegisterOptionalService<WebcamControlManager>(LifetimeType.Perceived, IsNotZennonixFs);
			
			// The permission-tab updater is registered through a callback, and its availability
			// predicate resolves OptionalService<WebcamControlManager> and returns its
			// IsAvailable. The updater is therefore available exactly when the webcam manager is.
			// The webcam optional registration above must stay in place for this lookup to
			// resolve.
			_container.RegisterOptionalService<IPermissionTabViewModelUpdater>(c => c.RegisterType<IPermissionTabViewModelUpdater, 
				PermissionTabViewModelUpdater>(), 
				() => _container.Resolve<OptionalService<WebcamControlManager>>().IsAvailable);
			
			// File advisor window, user action handling and the default-security dialog come next,
			// followed by navigation options held with the Perceived lifetime.
			_container.RegisterViewAndViewModelFactory<FileAdvisorWindow, FileAdvisorViewModel>();
			_container.RegisterType<UserActionHandler>();
			_container.RegisterViewAndViewModelFactory<DefaultSecurityApplicationDialog, DefaultSecurityApplicationDialogViewModel>();
			_container.RegisterType<INavigationOptionsProvider, NavigationOptionsProvider>(LifetimeType.Perceived);

			// The safe-browser, safe-banking and feedback services and the four activity and
			// network view-settings objects all use the Perceived lifetime.
			_container.RegisterType<SafeBrowserLauncher>(LifetimeType.Perceived);
			_container.RegisterType<SafeBankingManager>(LifetimeType.Perceived);
			_container.RegisterType<SafeMoneyFeedback>(LifetimeType.Perceived);
			_container.RegisterType<ApplicationActivityViewSettings>(LifetimeType.Perceived);
			_container.RegisterType<NetworkTrafficViewSettings>(LifetimeType.Perceived);
			_container.RegisterType<NetworkActivityViewSettings>(LifetimeType.Perceived);
			_container.RegisterType<NetworkActivityOpenPortsViewSettings>(LifetimeType.Perceived);
			// Scan registrations follow. UnusedAppsScanTask alone uses
			// HierarchicalLifetimeManager, while the scan task manager and total-scan service use
			// the default lifetime.
			_container.RegisterType<IPlatformScanTaskManager, ScanTaskManager>();
			_container.RegisterType<UnusedAppsScanTask>(LifetimeType.HierarchicalLifetimeManager);
			_container.RegisterType<ITotalScanService, TotalScanService>();
			_container.RegisterType<TotalScanStatisticsService>();

			// The scam protection service is Perceived. Its page and view model are paired through
			// the usual view factory.
			_container.RegisterType<AIScamProtectionService>(LifetimeType.Perceived);
			_container.RegisterViewAndViewModelFactory<ScamProtectionPage, ScamProtectionPageViewModel>();

			// ODS queue checking uses the default lifetime. The privacy statistics, disinfection
			// watcher and vulnerability data registrations are Perceived.
			_container.RegisterType<IQueuedOdsTaskCheckerService, QueuedOdsTaskCheckerService>();
			_container.RegisterType<PrivacyProtectionStatisticsProvider>(LifetimeType.Perceived);
			_container.RegisterType<IActiveDisinfectionWatcher, ActiveDisinfectionWatcher>(LifetimeType.Perceived);
			_container.RegisterType<VulnerabilityDataProvider>(LifetimeType.Perceived);

			// Most registrations in this block are concrete classes with no interface, so
			// consumers ask for the class itself. LimitedConcurrencyTaskFactory and
			// ParentalControlSettingsInitializer are the only Perceived ones in the block.
			_container.RegisterType<ParentalControlAuthManager>();
			_container.RegisterType<LimitedConcurrencyTaskFactory>(LifetimeType.Perceived);
			_container.RegisterType<SilentUpdateCleanupService>();
			// One ViewFocusStateProvider backs both IViewFocusStateProvider, registered directly,
			// and ICommonViewFocusStateProvider, added by MapInterface.
			_container.RegisterType<IViewFocusStateProvider, ViewFocusStateProvider>();
			_container.MapInterface<ICommonViewFocusStateProvider, ViewFocusStateProvider>();
			_container.RegisterType<AccountInfoProvider>();
			_container.RegisterType<UserAccountInfoProvider>();
			_container.RegisterType<ApplicationSettingsController>();
			_container.RegisterType<ParentalControlSettingsInitializer>(LifetimeType.Perceived);
			_container.RegisterType<MicrophoneUsageService>();
			_container.RegisterType<WebcamUsageService>();
			_container.RegisterType<WebcamAndMicrophoneUsageService>();
			_container.RegisterType<AudioVideoDeviceNotificationsContainer>();
			_container.RegisterType<ProtectionStateController>();
			_container.RegisterType<UserPreferences>();
			_container.RegisterType<ProfileStateCache>();
			_container.RegisterType<UserActivityObserver>();
			_container.RegisterType<ParentalControlWarningLauncher>();
			_container.RegisterType<CloseWindowsOnSwitchProtectionInLimitedStateService>();
			_container.RegisterType<Win10ToastRemoverService>();
			_container.RegisterType<VpnBalloonJumpService>();
			_container.RegisterType<NotificationViewStatistics>();
			// RegisterEkaService receives only the service type, with no implementation class as
			// RegisterType does. The object behind IUINotificationQueue and its events
			// subscription therefore comes through that Eka path.
			_container.RegisterEkaService<IUINotificationQueue>();
			_container.RegisterEkaService<UINotificationQueueEventsSubscription>();
			_container.RegisterType<IRevokedUiNotificationController, RevokedUiNotificationController>();
			_container.RegisterType<UiNotificationDispatcher>();
			// The license notification dispatcher and the parameter-change, infra-activation and
			// reserved-license handlers are registered side by side. Each reserved-license outcome
			// has its own handler type.
			_container.RegisterType<LicenseNotificationsDispatcher>();
			_container.RegisterType<LicenseParametersChangedHandler>();
			_container.RegisterType<LicenseActivatedFromInfraHandler>();
			_container.RegisterType<ReservedLicenseActivationSuccessHandler>();
			_container.RegisterType<ReservedLicenseNotActivatedHandler>();
			_container.RegisterType<ReservedLicenseActivationFailureHandler>();
			_container.RegisterType<ReservedLicenseCannotBeAutoActivatedHandler>();

			// IContentController resolves to UiNotificationContentHandler. The tray icon and the
			// feature notification handlers that follow are plain concrete registrations.
			_container.RegisterType<IContentController, UiNotificationContentHandler>();
			_container.RegisterType<TrayIconService>();
			_container.RegisterType<GamingModeNotificationHandler>();
			_container.RegisterType<CryptojackingNotificationHandler>();
			_container.RegisterType<HypervisorUnavailableNotificationHandler>();
			_container.RegisterType<CompromisedAccountsNotificationHandler>();
			_container.RegisterType<NewApplicationDetectedNotificationHandler>();
			// Problem-repository and performance-tool sources are mostly Eka services.
			// IProblemRepositoryService and IStartupApplicationInfoSource are the managed
			// implementations mapped here.
			_container.RegisterEkaService<IProblemRepositoryProviderFactory>();
			_container.RegisterType<IProblemRepositoryService, ProblemRepositoryService>();
			_container.RegisterEkaService<IStartupApplicationsManager>();
			_container.RegisterEkaService<ILargeFilesRegistry>();
			_container.RegisterEkaService<LargeFilesUpdateEventsSubscription>();
			_container.RegisterEkaService<IDuplicateFilesRegistry>();
			_container.RegisterEkaService<IJunkFileRepository>();
			_container.RegisterEkaService<IShellLinkResolver>();
			_container.RegisterEkaService<IPerftoolTaskMonitor>();
			_container.RegisterType<IStartupApplicationInfoSource, StartupApplicationInfoSource>();
			_container.RegisterType<UcpRegionProvider>(LifetimeType.Perceived);

			// Browser events and balloon notification settings are registered with the default
			// lifetime. IBalloonNotificationsSettings maps to NotificationsSettings.
			_container.RegisterType<BrowserEvents>();
			_container.RegisterType<IBalloonNotificationsSettings, NotificationsSettings>();

			// The hot key setup and the async request dispatchers are called in the middle of the
			// direct registrations, not in the helper chain at the top.
			InitializeHotKey();
			RegisterAsyncRequestDispatchers();

			// This uses RegisterLocalEkaService, a different call from the RegisterEkaService used
			// above, for the URL normalizer.
			_container.RegisterLocalEkaService<IUrlNormalizer>();
			_container.RegisterViewAndViewModelFactory<ActivityHistoryChart, ActivityHistoryViewModel>();
			_container.RegisterType<UiSessionNotifier>();
			_container.RegisterType<ITileVisibilityProviderFactory, TileVisibilityProviderFactory>();
			_container.RegisterType<FeaturePromoModeSelector>();
			_container.RegisterType<OpenPortsScannerServices>(LifetimeType.Perceived);
			_container.RegisterType<ICustomNotificationPromoPageViewLauncher, CustomNotificationPromoPageViewLauncher>(LifetimeType.Perceived);
			// The predicate is () => true, so this optional service reports itself available on
			// every check. Consumers still reach it through OptionalService like the conditional
			// ones. It uses HierarchicalLifetimeManager.
			_container.RegisterOptionalService<IIpmAdviceShownStatisticsSenderController>(
				c => c.RegisterType<IIpmAdviceShownStatisticsSenderController, IpmAdviceShownStatisticsSenderController>(
					LifetimeType.HierarchicalLifetimeManager),
				() => true);
			
			// The notification-center command providers are registered before the tier and
			// promotion providers.
			RegisterNotificationCenterCommandsProviders();
			
			// The tier conversion, promotion, feature-tier, credentials, tier view-model and
			// total-scan task-type providers are all Perceived, each mapped from its interface to
			// one implementation.
			_container.RegisterType<IKnownTierConverter, KnownTierConverter>(LifetimeType.Perceived);
			_container.RegisterType<IPromotableTierProvider, PromotableTierProvider>(LifetimeType.Perceived);
			_container.RegisterType<IPromotableFeatureProvider, PromotableFeatureProvider>(LifetimeType.Perceived);
			_container.RegisterType<IFeatureAvailableTiersProvider, FeatureAvailableTiersProvider>(LifetimeType.Perceived);
			_container.RegisterType<ISupportedPromotableTiersProvider, SupportedPromotableTiersProvider>(LifetimeType.Perceived);
			_container.RegisterType<ICredentials, CredentialsServices>(LifetimeType.Perceived);
			_container.RegisterType<ITierControlViewModelFactory, TierControlViewModelFactory>(LifetimeType.Perceived);
			_container.RegisterType<ITotalScanTasksTypeCollectionProvider, TotalScanTasksTypeCollectionProvider>(LifetimeType.Perceived);
			// The AI usage controller and AI agents control service use the default lifetime. The
			// updater info service between them is Perceived.
			_container.RegisterType<IAiUsageProvidersController, AiUsageProvidersController>();
			_container.RegisterType<KdoUpdaterInfoProviderService>(LifetimeType.Perceived);
			_container.RegisterType<IAiAgentsControlService, AiAgentsControlService>();
			
			// The activation-parameters decryptor setup is the final step, after every other
			// registration in this method.
			InitializeActivationParamsDecryptor();
		}
	}
}
