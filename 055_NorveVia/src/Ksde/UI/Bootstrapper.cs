namespace NorveVia.Ksde.UI {
    using System;
    using System.Windows;
    using Activation.ViewModel;
    using Alerts;
    using Balloons;
    using Bootstrapping;
    using MainWindow.Confirmations;
    using MainWindow.Confirmations.ProductExit;
    using MainWindow.View;
    using MainWindow.ViewModel;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Alerts;
    using NorveVia.Platform.NativeInterop.Eka.Ksde.Ui;
    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
    using NorveVia.Platform.NativeInterop.Eka.MemoryMonitor;
    using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
    using NorveVia.Platform.NativeInterop.Eka.VpnClient;
    using NorveVia.UI.Common.IoC;
    using NorveVia.UI.Common.Prism;
    using NorveVia.UI.Common.Statistic.UiEventStatistics;
    using NorveVia.UI.Core.Collections;
    using NorveVia.UI.Core.Shared.Ucp.Services;
    using NorveVia.UI.Core.Bootstrapping;
    using NorveVia.UI.Core.IoC;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using Services;
    using Services.Activation;
    using Services.Bundle;
    using Services.IO;
    using Services.Licensing;
    using Services.Licensing.LicenseCommands;
    using Services.Licensing.LicenseTypes;
    using Services.Statistics.UiStatistics;
    using Services.ViewNavigation;
    using Services.VpnProtocolAvailability;
    using Services.VpnProviderMode;
    using Services.VpnProviderMode.FreeModeRevocation;
    using Services.ZennonixBundleInformationProvider;
    using Services.ZennonixBundleInformationProvider.Interfaces;
    using Services.ZennonixBundleInformationProvider.Models;
    using Settings.ViewModel.AvailableVpnProtocols;
    using TfuAgreements.Service;
    using Toasts;
    using Tutorial.ViewModel;
    using Ucp.Service;
    using WhatsNew.Service;
    using WhatsNew.ViewModel;
    using VpnProtocol = NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProtocol;
    using Lifetime = global::NorveVia.UI.Framework.IoC.Lifetime.LifetimeType;
    using ISsoOptionsProvider = global::NorveVia.UI.Core.Services.SingleSignOn.ISsoOptionsProvider;

    /// <summary>
    /// Prism start of the UI on its WPF thread: the region services, the services the loading
    /// program handed in, and <see cref="MainWindowView"/> as the shell and main window (the view
    /// launcher finds the main window there).
    /// </summary>
    public sealed class Bootstrapper : PrismBootstrapperBase {
        private readonly IRemoteServices _remoteServices;
        private readonly ILocalServices _localServices;

        public Bootstrapper(IUnityContainer container, IRemoteServices remoteServices, ILocalServices localServices)
            : base(container) {
            _remoteServices = Guard.EnsureArgumentIsNotNull(remoteServices, nameof(remoteServices));
            _localServices = Guard.EnsureArgumentIsNotNull(localServices, nameof(localServices));
        }

        /// <summary>
        /// Runs after <see cref="PrismBootstrapperBase.Run(bool)"/>, once the shell exists: starts the
        /// services that work for the whole session.
        /// </summary>
        public void PostRunInitialization() {
            Container.Resolve<MemoryMonitorController>().Run();
            Container.Resolve<Help.Service.HelpTopicNotFoundService>();
            Container.Resolve<INotificationDispatcher>();
            RegisterHostUiServices();
        }

        /// <summary>
        /// Hands the services the native side calls (alert requests, window navigation, window
        /// state queries) to the service registry of the loading program's container, as the
        /// other products' host-services steps do.
        /// </summary>
        private void RegisterHostUiServices() {
            var serviceRegistry = Container.Resolve<IServiceRegistry>();
            serviceRegistry.RegisterService<IAlertAskAction>(Container.Resolve<AlertAskActionQueue>());
            serviceRegistry.RegisterService<IWindowNavigator>(Container.Resolve<KsdeUiControl>());
            serviceRegistry.RegisterService<IUIViewState>(Container.Resolve<UiViewStateProvider>());
        }

        protected override void ConfigureContainer() {
            base.ConfigureContainer();
            Container.RegisterInstance<IRemoteServices>(_remoteServices);
            Container.RegisterInstance<ILocalServices>(_localServices);
            Container.RegisterLocalEkaService<IMemoryMonitor>();
            // The product's services that the support screens and the error-reporting service take.
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollector>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IErrorReportingService>();
            Container.RegisterInstance<CommonServiceLocator.IServiceLocator>(new RapidUnityContainerServiceLocator(Container));
            // Ksde's interfaces whose one implementation is here: the container builds no interface.
            // A class the constructors also take by itself is registered as a singleton and its
            // interface mapped to it: the container builds an unregistered class anew on each resolve.
            Container.RegisterType<IActivationArtifacts, ActivationArtifacts>(Lifetime.Singleton);
            Container.RegisterType<IBundleService, BundleService>();
            Container.RegisterType<ILicenseCommandFactory, LicenseCommandFactory>();
            Container.RegisterType<ILicenseAlertCommandFactory, LicenseCommandFactory>();
            Container.RegisterType<ILegalAspectsService, LegalAspectsService>();
            Container.RegisterType<global::NorveVia.UI.Core.Agreements.IAgreementsManagerProxy, AgreementsManagerProxy>(Lifetime.Singleton);
            Container.RegisterType<Settings.Services.ISettingsNavigationController, Settings.Services.SettingsNavigationController>();
            Container.RegisterType<ISelectFileService, OpenFileService>();
            Container.RegisterType<UcpService>(Lifetime.Singleton).MapInterface<IUcpClientWrapper, UcpService>();
            Container.RegisterType<IVpnProtocolAvailabilityProviderWrapper, VpnProtocolAvailabilityProviderWrapper>(Lifetime.Singleton);
            Container.RegisterType<ZennonixBundleInformationProvider>(Lifetime.Singleton)
                .MapInterface<IZennonixBundleInformationProvider, ZennonixBundleInformationProvider>();
            Container.RegisterType<ISsoOptionsProvider, SsoOptionsProvider>(Lifetime.Singleton);
            Container.RegisterType<IWin10ToastDispatcher, Win10ToastDispatcher>();
            Container.RegisterType<IWindowBuilder, WindowBuilder>();
            Container.RegisterType<IBalloonTypeSelector, BalloonTypeSelector>();
            // ViewNavigationEvents, which the view launcher and the window controllers take, sends through it.
            Container.RegisterType<global::NorveVia.UI.Core.Services.Statistics.IUiEventController, Services.Statistics.KsdeUiEventController>();
            // The services that hold state, raise events or are initialized once, which several
            // constructors take by class: one instance each.
            Container.RegisterType<ViewLauncher>(Lifetime.Singleton);
            Container.RegisterType<NavigationControllers>(Lifetime.Singleton);
            Container.RegisterType<VisibleViewsController>(Lifetime.Singleton);
            Container.RegisterType<UserSettingsStorage>(Lifetime.Singleton);
            Container.RegisterType<LicenseStateService>(Lifetime.Singleton);
            Container.RegisterType<TrafficStateService>(Lifetime.Singleton);
            Container.RegisterType<GuiBlockingChecker>(Lifetime.Singleton);
            Container.RegisterType<CodeActivationService>(Lifetime.Singleton);
            Container.RegisterType<UcpLogoutWizardService>(Lifetime.Singleton);
            Container.RegisterType<UcpRegionDefinitionService>(Lifetime.Singleton);
            Container.RegisterType<InitializationService>(Lifetime.Singleton);
            Container.RegisterType<LocationsHolder>(Lifetime.Singleton);
            Container.RegisterType<LocationsInfoProvider>(Lifetime.Singleton);
            Container.RegisterType<MultihopLocationsInfoProvider>(Lifetime.Singleton);
            Container.RegisterType<FavoriteLocationsService>(Lifetime.Singleton);
            Container.RegisterType<RegionSelectionService>(Lifetime.Singleton);
            Container.RegisterType<RegionPagesService>(Lifetime.Singleton);
            Container.RegisterType<RegionalInfoProvider>(Lifetime.Singleton);
            Container.RegisterType<VpnStatementProviderWrapper>(Lifetime.Singleton);
            Container.RegisterType<VpnProviderModeFacade>(Lifetime.Singleton);
            Container.RegisterType<Services.VpnProviderMode.EmergencyChange.VpnProviderEmergencyChangeLogic>(Lifetime.Singleton);
            Container.RegisterType<VpnProviderFreeModeRevocationLogic>(Lifetime.Singleton);
            Container.RegisterType<Services.PromotableVpnProvider.PromotableVpnProviderService>(Lifetime.Singleton);
            Container.RegisterType<NotificationPositionService>(Lifetime.Singleton);
            Container.RegisterType<MainWindow.Services.ExitConfirmationService>(Lifetime.Singleton);
            Container.RegisterType<Services.Confirmations.DashboardNotificationsController>(Lifetime.Singleton);
            Container.RegisterType<Feedback.VpnFeedbackService>(Lifetime.Singleton);
            Container.RegisterType<Tutorial.Service.UserGuideService>(Lifetime.Singleton);
            Container.RegisterType<Ipm.Services.StoriesInfoProvider>(Lifetime.Singleton);
            Container.RegisterType<WhatsNewNavigationControllersManager>(Lifetime.Singleton);
            Container.RegisterType<Services.Support.ErrorReportingService>(Lifetime.Singleton);
            Container.RegisterType<Help.Service.HelpTopicNotFoundService>(Lifetime.Singleton);
            Container.RegisterType<Services.LocationServices.LocationServicesInfoProvider>(Lifetime.Singleton);
            Container.RegisterType<MainWindow.Services.NotificationDashboardStateService>(Lifetime.Singleton);
            Container.RegisterType<MainWindow.Services.MainWindowElementsStateService>(Lifetime.Singleton);
            Container.RegisterType<global::NorveVia.UI.Core.Navigation.VisibleWindows>(Lifetime.Singleton);
            Container.RegisterType<global::NorveVia.UI.Core.Shared.Ipm.IpmNewsProvider>(Lifetime.Singleton);
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IKnownInfraProblemsProvider>();
            // The offer prices block (tutorial, license page) reads its purchase links from it.
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.ISubscriptionUrlProvider>();
            // The balloon queue's dispatcher shows each balloon through the dashboard filter over the
            // toast or popup controller that the balloons mode picks.
            Container.RegisterType<global::NorveVia.UI.Platform.Toasts.IAppUserModelIdProvider, AppUserModelIdProvider>();
            Container.RegisterType<global::NorveVia.UI.Platform.Toasts.IWinToastQueueWrapper, WinToastQueueWrapper>(Lifetime.Singleton);
            Container.RegisterType<global::NorveVia.UI.Platform.Toasts.IWin10ToastFactory, Toasts.Win10ToastFactory>();
            Container.RegisterType<IWin10ToastBuilder, Win10ToastBuilder>();
            Container.RegisterType<MainWindow.ViewModel.Behaviors.InfaConnection.IInfraConnectionBehavior,
                MainWindow.ViewModel.Behaviors.InfaConnection.InfraConnectionBehavior>();
            Container.RegisterType<global::NorveVia.UI.Core.Balloons.IBalloonsModeProvider, global::NorveVia.UI.Core.Balloons.BalloonsModeProvider>(Lifetime.Singleton);
            Container.RegisterType<Services.Statistics.INotificationStatisticsService, Services.Statistics.NotificationStatisticsService>();
            Container.RegisterType<Balloons.INotificationWindowController, FilteringNotificationWindowController<NotificationControllerSelector>>();
            Container.RegisterType<INotificationDispatcher, NotificationDispatcher>(Lifetime.Singleton);
            // Ksde's own implementations of the core's interfaces; its environment wins over the one
            // that the platform shell's module maps.
            Container.RegisterType<Services.Environment.ProductEnvironment>(Lifetime.Singleton)
                .MapInterface<global::NorveVia.UI.Core.Services.ProductEnvironment, Services.Environment.ProductEnvironment>()
                .MapInterface<global::NorveVia.UI.Core.Browser.ICoreBrowserEnvironment, Services.Environment.ProductEnvironment>();
            Container.RegisterType<global::NorveVia.UI.Core.Serialization.IStructSerializer, Services.Serialization.StructSerializer>();
            Container.RegisterType<global::NorveVia.UI.Core.Services.IViewFocusStateProvider, ViewFocusStateProvider>();
            Container.RegisterType<global::NorveVia.UI.Core.Urls.IParametrizationService, ParametrizationService>();
            Container.RegisterType<global::NorveVia.UI.Core.ICoreFeatureFlagsProvider, FeatureFlagsProvider>();
            Container.RegisterType<global::NorveVia.UI.Core.Visuals.Services.IBrowserInitializer, Services.Browser.BrowserInitializer>();
            Container.MapInterface<global::NorveVia.UI.Core.Navigation.IVisibleViewsController, VisibleViewsController>();
            Container.RegisterType<global::NorveVia.UI.Core.Services.IIdentityProvider, global::NorveVia.UI.Core.UserManagement.WindowsIdentityProvider>(Lifetime.Singleton);
            // The toast remover works while balloons are shown as toasts.
            Container.RegisterOptionalService<Win10ToastRemoverService>(Lifetime.Transient,
                () => Container.Resolve<global::NorveVia.UI.Core.Balloons.IBalloonsModeProvider>().BalloonsMode
                    == global::NorveVia.UI.Core.Balloons.BalloonsMode.ShowBalloonsAsToasts);
            RegisterNativeServices();
            RegisterStatisticsServices();
            RegisterViews();
        }

        /// <summary>
        /// The product's services and event subscriptions that Ksde's classes take, from the
        /// service locator of the loading program, as the other products' modules register theirs.
        /// </summary>
        private void RegisterNativeServices() {
            Container.RegisterLocalEkaService<NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProcessEventPublisher>();
            Container.RegisterLocalEkaService<NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProductController>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Localization.ILocalizationService>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IEnvironment>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.GuiRestartControlEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueue>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonQueueEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.Ui.IDeferredRemovalBalloons>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLock>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.INotificationSettingsFacadeFactory>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.INotificationSettingsProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISiteAvailabilityProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IFeatureFlags>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IParamResolver>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics.IUiStatistics>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProviderFactory>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmNewsEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpConnectionStatusEventSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpAccountStatusEventSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpOwnerIdChangedEventSubscription>();
            // Licence, agreements and activation.
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.ILicenseProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.LicenseEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsPath>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IAgreementsPathEx>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedAgreementsEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.ISmartProtectionAgreementStateProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IInitModeResetter>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IInstallReasonProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IUcpPreinstalledCredentialsRegistration>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IPreinstalledCodeInfoProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IPreinstalledCodeWriter>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IUcpRegistrationWithOtherProductCredentials>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.UcpRegistrationWithOtherProductCredentialsEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IVpnBundleInfoProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IKisFacadeProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.KisFacadeConnectionEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IUcpFacade>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.ICodeActivationRequesterFactory>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IMyDaldarioUnacceptorControl>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IKnownOtherAccountProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.KnownOtherAccountEventsSubscription>();
            // The VPN: readiness, connection, locations, traffic, provider mode and statement.
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IVpnReadinessStateProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.VpnReadinessStateEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IVpnConnectionController>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.VpnConnectionEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.ILocationsProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.LocationsEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IDashboardLocationSettingsManager>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.ITrafficProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.TrafficEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IVpnProviderModeRequester>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderModeEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IVpnProviderRegionalSettingsRequester>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IVpnProviderForcedSwitchDetector>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderForcedSwitchScenarioEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IVpnProviderFreeModeRevocationDetector>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderFreeModeRevocationScenarioEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IVpnStatementProvider>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.VpnStatementProviderEventsSubscription>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.IVpnFeedbackController>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksde.VpnFeedbackTriggerEventsSubscription>();
            // Wi-Fi.
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.WiFiProtectionStateEventsSubscription>();
            Container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.Bl.IWiFiProtectionStateController>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IWlanAccessLimitationStatus>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.WlanAccessLimitationStatusEventsSubscription>();
        }

        /// <summary>
        /// The UI event statistics that the view models send through (<see cref="IUiEventSender"/>)
        /// and the technical ids their event builders take, as the Kis infrastructure stage registers
        /// them; A/B events go to Ksde's own <see cref="AbTestStatisticSenderStub"/>.
        /// </summary>
        private void RegisterStatisticsServices() {
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IUiStatUpdatableConfig>();
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.UiStatUpdatableConfigEventsSubscription>();
            Container.RegisterType<IUiEventStatisticsSettingsStorage, UiEventStatisticsSettingsStorage>(Lifetime.Singleton);
            Container.RegisterType<IUiEventStatisticsController, UiEventStatisticsController>(Lifetime.Singleton);
            Container.RegisterType<IDefaultUiEventStatistics, DefaultUiEventStatistics>(Lifetime.Singleton);
            Container.RegisterType<ITechnicalIdFactory, TechnicalIdFactory>(Lifetime.Singleton);
            Container.RegisterType<global::NorveVia.UI.Core.Shared.Statistics.UiEventStatistics.IUiEventSendModeProvider,
                global::NorveVia.UI.Core.Shared.Statistics.UiEventStatistics.UiEventSendModeProvider>(Lifetime.Singleton);
            Container.RegisterType<NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId.ISessionIdCache,
                NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId.SessionIdCache>(Lifetime.Singleton);
            Container.RegisterType<NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId.ISessionIdLogic,
                NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId.SessionIdLogic>(Lifetime.Singleton);
            Container.RegisterType<NorveVia.UI.Common.Statistic.UiEventStatistics.Ab.IAbTestStatisticSender, AbTestStatisticSenderStub>(Lifetime.Singleton);
            Container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IFeatureUsageControlFactory>();
            Container.RegisterType<IUiEventSender, UiEventSender>(Lifetime.Singleton);
            Container.RegisterType<KsdeUiEventFactory>(Lifetime.Singleton);
        }

        /// <summary>
        /// The view launcher and the regions resolve views by their full type name
        /// (<see cref="IoC.RapidUnityContainerExtensions.ResolveView{TView}"/>, the region's view factory),
        /// and a region takes a page's DataContext as its view model: the views they show, each with the
        /// view model of its name.
        /// </summary>
        private void RegisterViews() {
            RegisterView<About.View.AboutView, About.ViewModel.AboutViewModel>();
            RegisterView<Activation.View.ActivationView, ActivationViewModel>();
            RegisterView<DashboardView, DashboardViewModel>();
            RegisterView<FRW.View.FirstRunWizardView, FRW.ViewModel.FirstRunWizardViewModel>();
            RegisterView<Ipm.View.Stories.GamingStory.GamingStoryView, Ipm.ViewModel.Stories.GamingStoryViewModel>();
            RegisterView<Ipm.View.NewsArticlePage, Ipm.ViewModel.NewsArticleViewModel>();
            RegisterView<Ipm.View.NewsListPage, Ipm.ViewModel.NewsListViewModel>();
            RegisterView<Help.View.HelpTopicNotFoundView, Help.ViewModel.HelpTopicNotFoundViewModel>();
            RegisterView<Licensing.View.LicenseView, Licensing.ViewModel.LicenseViewModel>();
            RegisterView<NetPromoterScore.View.NetPromoterScoreWindow, NetPromoterScore.ViewModel.NetPromoterScoreViewModel>();
            RegisterView<RegionSelectionCommonView, RegionSelectionCommonViewModel>();
            RegisterView<UnavailableRegionsView, MainWindow.ViewModel.UnavailableViewModels.UnavailableRegionsViewModel>();
            RegisterView<UnsupportedProviderView, MainWindow.ViewModel.UnavailableViewModels.UnsupportedProviderViewModel>();
            RegisterView<Support.View.GatheredDataView, Support.ViewModel.GatheredDataViewModel>();
            RegisterView<Support.View.SendReportView, Support.ViewModel.SendReportViewModel>();
            RegisterView<Support.View.SupportMainView, Support.ViewModel.SupportMainViewModel>();
            RegisterView<Support.View.SupportPrivacyPolicyView, Support.ViewModel.SupportPrivacyPolicyViewModel>();
            RegisterView<TfuAgreements.View.TfuAgreementsWindow, TfuAgreements.ViewModel.TfuAgreementsViewModel>();
            RegisterView<TfuAgreements.View.TfuWelcomeMessage, TfuAgreements.ViewModel.TfuWelcomeMessageViewModel>();
            RegisterView<Tutorial.View.TutorialView, Tutorial.ViewModel.TutorialViewModel>();
            RegisterView<Tutorial.View.VpnProviderInfoWaitingView, VpnProviderInfoWaitingViewModel>();
            RegisterView<Ucp.View.UcpAutoRegistrationView, Ucp.ViewModel.AutoRegistration.UcpAutoRegistrationViewModel>();
            RegisterView<EULA.View.AgreementView, EULA.ViewModel.AgreementGenericViewModel>();
            RegisterView<EULA.View.SmartProtectionAgreementView, EULA.ViewModel.SmartProtectionAgreementViewModel>();
            RegisterView<EULA.View.VpnStatementView, EULA.ViewModel.VpnStatementViewModel>();
            // The other stories take the stories' common view model; the view passes it the story type.
            RegisterView<Ipm.View.Stories.SecureAccessStory.SecureAccessStoryView, Ipm.ViewModel.Stories.StoryViewModel>();
            RegisterView<Ipm.View.Stories.WebProtectionStory.WebProtectionStoryView, Ipm.ViewModel.Stories.StoryViewModel>();
            RegisterView<Ipm.View.Stories.CinemaStory.CinemaStoryView, Ipm.ViewModel.Stories.StoryViewModel>();
            RegisterView<Ipm.View.Stories.JourneyStory.JourneyStoryView, Ipm.ViewModel.Stories.StoryViewModel>();
            RegisterView<global::NorveVia.UI.Platform.Views.SendTroubles.View.SendTroublesPrivacyPolicyView,
                SendTroubles.ViewModel.SendTroublesPrivacyPolicyViewModel>();
            // Their wizards' view models are not built.
            IoC.RapidUnityContainerExtensions.RegisterView<Ucp.View.UcpLoginView>(Container);
            IoC.RapidUnityContainerExtensions.RegisterView<Ucp.View.UcpRegistrationView>(Container);
        }

        private void RegisterView<TView, TViewModel>() where TView : FrameworkElement =>
            IoC.RapidUnityContainerExtensions.RegisterViewAndViewModelFactory<TView, TViewModel>(Container);

        protected override void ConfigureServiceLocator() {
            // Prism's region adapters and behaviors are resolved through the common locator.
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => Container.Resolve<CommonServiceLocator.IServiceLocator>());
            ServiceLocator.SetContainer(Container);
        }

        /// <summary>
        /// The main window, with <see cref="MainWindowViewModel"/> as its DataContext.
        /// </summary>
        protected override DependencyObject CreateShell() {
            var mainWindow = Container.Resolve<MainWindowView>();
            mainWindow.DataContext = Container.Resolve<MainWindowViewModel>();
            return mainWindow;
        }

        protected override void InitializeShell() {
            Application.Current.MainWindow = (Window)Shell;
        }
    }
}
