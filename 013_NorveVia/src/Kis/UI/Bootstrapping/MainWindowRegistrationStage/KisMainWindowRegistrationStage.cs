/*
 * Registers the KIS product's services, views and view models in the Unity container before the
 * shell main window and startup window are built. The main-window override runs the base stage's
 * registrations first. It then reads the product type from the startup parameters and uses it to
 * decide whether marketplace, KSDE, patch-management and KFA-related Eka services are enabled.
 * Most entries map an interface to a class, or route extra interfaces to an existing registration
 * so one registration serves several contracts. Factory lambdas such as the region-context
 * retriever, the preloaded-views pool and the menu provider selector defer their real work until
 * the type is resolved, so their dependencies need only exist by then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.BL.Account;
using NorveVia.Kis.BL.Account.Services;
using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Contracts.Account;
using NorveVia.Kis.BL.Contracts.Activation;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Services;
using NorveVia.Kis.BL.Contracts.Marketplace;
using NorveVia.Kis.BL.Marketplace;
using NorveVia.Kis.BL.Migration.Services;
using NorveVia.Kis.BL.Ucp.Services;
using NorveVia.Kis.UI.Activation.MasterLicenseDowngradedToFree.View;
using NorveVia.Kis.UI.Activation.MasterLicenseDowngradedToFree.ViewModel;
using NorveVia.Kis.UI.Activation.TrySaas.Services;
using NorveVia.Kis.UI.Activation.TrySaas.View;
using NorveVia.Kis.UI.Activation.TrySaas.ViewModel;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Kis.UI.Agreements.Tfu.Window.Services;
using NorveVia.Kis.UI.Agreement.Services;
using NorveVia.Kis.UI.Agreement.View;
using NorveVia.Kis.UI.Agreement.ViewModel;
using NorveVia.Kis.UI.Bootstrapping.StartupWindow;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Dashboard.Services;
using NorveVia.Kis.UI.Dashboard.Services.NavigationTiles;
using NorveVia.Kis.UI.Dashboard.View;
using NorveVia.Kis.UI.Dashboard.ViewModel;
using NorveVia.Kis.UI.Dashboard.ViewModel.NotificationPanelTiles;
using NorveVia.Kis.UI.MainWindow.Kis.Services;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.AiUsage;
using NorveVia.Kis.UI.Services.Browser;
using NorveVia.Kis.UI.Services.DebuggingMechanisms;
using NorveVia.Kis.UI.Services.HybridActivation;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.License;
using NorveVia.Kis.UI.Services.Marketplace;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Kis.UI.Services.OnBoarding;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Kis.UI.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.SafeModeProvider;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Kis.UI.Support;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Locale;
using NorveVia.UI.Core.Performance;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Shared.ProductDownloadLinks;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Visuals.Converters.HtmlConverter;
using NorveVia.UI.Core.Visuals.Helpers;
using NorveVia.UI.Core.Visuals.Services;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.AiUsage;
using NorveVia.UI.Platform.Services.Controls.Browser;
using NorveVia.UI.Platform.Services.Debugging;
using NorveVia.UI.Platform.Services.Licensing;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using NorveVia.UI.Platform.Services.TaskManager;
using NorveVia.UI.Platform.Services.Tasks.Updater;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.BL.HtmlStubGeneration;
using NorveVia.Platform.BL.HttpListen;
using NorveVia.Platform.BL.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Migration;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Kis;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.Stat;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ui;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Management;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Regions;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces;
using NorveVia.Platform.UI.Shell.Activation.MasterLicenseDowngradedToFree.Services;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.Platform.UI.Shell.Ipm;
using NorveVia.Platform.UI.Shell.Ipm.Interfaces;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.MainWindow.ViewModel;
using NorveVia.Platform.UI.Shell.SearchInProduct.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.Platform.UI.Shell.Services.License;
using NorveVia.Platform.UI.Shell.Services.OnBoarding;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using Prism.Regions;
using NorveVia.Kis.UI.Services.CollapseFactProvider;

namespace NorveVia.Kis.UI.Bootstrapping.MainWindowRegistrationStage
{
    /// <summary>
    /// MainWindow registration stage for KIS product.
    /// Registers the KIS-specific services, features and view models associated with the shell MainWindow.
    /// </summary>
    public class KisMainWindowRegistrationStage : MainWindowRegistrationStageBase
    {
        /// <inheritdoc/>
        protected override void RegisterMainWindowServices(IUnityContainer container)
        {
            // The base stage's registrations run before any KIS-specific entry below, so
            // everything registered here is added after them.
            base.RegisterMainWindowServices(container);

            // Registered without an explicit lifetime, unlike most services below that pass a
            // LifetimeType.
            container.RegisterType<IWindowSizeContextService, WindowSizeContextService>();
            container.RegisterType<ISafeModeProvider, KisSafeModeProvider>(LifetimeType.Hierarchical);
            container.RegisterType<IComponentTypeConverter, KisComponentTypeConverter>(LifetimeType.ContainerControlled);
            // The factory runs only when IUserIdRetriever is resolved. It can therefore use
            // RegionContextParametersRetriever, which is registered much further down in this
            // method. Each created retriever is bound to the "InnerMainWindowRegion" name.
            container.RegisterType<IUserIdRetriever, UserIdRetriever>(
                LifetimeType.ExternallyControlled,
                new InjectionFactory(c => new UserIdRetriever("InnerMainWindowRegion", c.Resolve<RegionContextParametersRetriever>())));
            container.RegisterType<IProductDownloadLinksAvailability, ProductDownloadLinksAvailability>(LifetimeType.ContainerControlled);

            // ShellStartupParameters must already be in the container when this stage runs,
            // because it is resolved immediately rather than inside a factory.
            var startupParameters = container.Resolve<ShellStartupParameters>();
            // This single value drives the conditional registrations below: marketplace, KSDE and
            // patch management.
            var productType = startupParameters.ProductType;

            // Registers the menu providers and the menu panel controller. It runs before the rest
            // of the main-window services, and its menu selector reads ShellStartupParameters only
            // at resolve time.
            RegisterMainWindowContainerServices(container);

            container.RegisterType<IUpdaterTask, UpdaterTask>(LifetimeType.ContainerControlled);

            // The navigation blocking view is registered under its abstract base type. The next
            // line exposes the same concrete view through the white-list interface.
            container.RegisterType<MainWindowNavigationBlockingViewBase, MainWindowNavigationBlockingView>(LifetimeType.ContainerControlled);
            container.MapInterface<INavigationBlockingViewWhiteList, MainWindowNavigationBlockingView>();

            container.RegisterType<IProductFeaturesProvider, ProductFeaturesProvider>(LifetimeType.ContainerControlled);

            // The token provider factory and the token provider are both Eka services.
            // PortalAuthTokenService, registered a little further down, is a separate UI-side
            // service.
            container.RegisterEkaService<IPortalAuthTokenProviderFactory>();
            container.RegisterEkaService<IPortalAuthTokenProvider>();

            // Marketplace services
            var isMarketplaceSupported = !productType.IsZennonix();

            container.RegisterEkaOptionalService<IMarketplaceStatus>(() => isMarketplaceSupported);
            container.RegisterEkaOptionalService<IMarketplaceContentManager>(() => isMarketplaceSupported);
            container.RegisterEkaOptionalService<MarketplaceContentEventsSubscription>(() => isMarketplaceSupported);
            container.RegisterEkaOptionalService<IMarketplaceNotificationsManager>(() => isMarketplaceSupported);
            container.RegisterEkaOptionalService<IMarketplaceOfferLicensesCache>(() => isMarketplaceSupported);
            container.RegisterEkaOptionalService<IMarketplaceEntryPointManager>(() => isMarketplaceSupported);
            // MarketplaceService, the popup manager proxy and the URL handler are registered
            // unconditionally. They exist even when the optional marketplace Eka services above
            // are switched off.
            container.RegisterType<IMarketplaceService, MarketplaceService>(LifetimeType.ContainerControlled);
            container.RegisterType<IMarketplacePopupManagerProxy, MarketplacePopupManagerProxy>(LifetimeType.ContainerControlled);
            container.RegisterType<MarketplaceUrlHandler>(LifetimeType.ContainerControlled);

            container.RegisterType<IPortalAuthTokenService, PortalAuthTokenService>(LifetimeType.ContainerControlled);

            container.RegisterType<IBrowserInitializer, BrowserInitializer>(LifetimeType.ContainerControlled);

            container.RegisterType<IpmNewsProvider>(LifetimeType.ContainerControlled);

            // The callback performs the actual registration, and the predicate is the constant
            // true, so this optional service is always enabled.
            container.RegisterOptionalService<IPasswordVerifier>(c => c.RegisterType<IPasswordVerifier, PasswordVerifier>(LifetimeType.ContainerControlled), () => true);

            // AgreementsManagerProxy is registered as a concrete type first, because the next line
            // routes IAgreementsManagerProxy to that registration.
            container.RegisterType<AgreementsManagerProxy>();
            container.MapInterface<IAgreementsManagerProxy, AgreementsManagerProxy>();
            container.RegisterType<AgreementsManager>(LifetimeType.ContainerControlled);
            container.RegisterType<AgreementSettingsController>();
            
            container.RegisterType<IBrowserOptions, BrowserOptions>(LifetimeType.ContainerControlled);

            container.RegisterEkaService<LicenseChangedEventsSubscription>();
            container.RegisterEkaService<StartupScenarioManagerEventsSubscription>();
            container.RegisterEkaService<IUninstallSurveyNotifier>();
            container.RegisterEkaService<IUninstallSurveyStatistics>();
            // InternalLicenseStateProvider is registered as a concrete type and then exposed
            // through its interface on the following line.
            container.RegisterType<InternalLicenseStateProvider>(LifetimeType.Hierarchical);
            container.MapInterface<IInternalLicenseStateProvider, InternalLicenseStateProvider>();
            // One ActiveLicenseStateProvider registration backs two contracts:
            // IActiveLicenseStateProvider and IUpdateAvailabilityProvider on the next two lines.
            container.RegisterType<ActiveLicenseStateProvider>(LifetimeType.ContainerControlled);
            container.MapInterface<IActiveLicenseStateProvider, ActiveLicenseStateProvider>();
            container.MapInterface<IUpdateAvailabilityProvider, ActiveLicenseStateProvider>();
            container.RegisterType<EkaActiveLicenseStateProvider>(LifetimeType.ContainerControlled);
            // The class is fully qualified to pick the Kis UI LicenseNotificationService among the
            // several license-related namespaces imported above. The predicate is constant true.
            container.RegisterOptionalService<ILicenseNotificationService>(c => container.RegisterType<ILicenseNotificationService, NorveVia.Kis.UI.Services.License.LicenseNotificationService>(LifetimeType.Hierarchical), () => true);
            container.RegisterType<LicensingDescriptionProvider>(LifetimeType.Hierarchical);

            container.RegisterType<LicensingStatusProvider>(LifetimeType.Hierarchical);

            // SettingsManager is the single registration behind both ISettingsManager and
            // IPlatformSettingsManager.
            container.RegisterType<SettingsManager>(LifetimeType.ContainerControlled);
            container.MapInterface<ISettingsManager, SettingsManager>();
            container.MapInterface<IPlatformSettingsManager, SettingsManager>();
            // Proxy settings are never built directly. The factory takes the ProxySettings
            // property of whatever ISettingsManager resolves to when this type is requested.
            container.RegisterType<ISettingsWithEnabled<ProxySettings>>(new InjectionFactory(c => c.Resolve<ISettingsManager>().ProxySettings));
            // Same pattern as the proxy settings: UpdaterSettings is read from the resolved
            // ISettingsManager at resolve time.
            container.RegisterType<UpdaterSettings>(c => c.Resolve<ISettingsManager>().UpdaterSettings);

            container.RegisterType<IUcpEnvironment, UcpEnvironment>(LifetimeType.Hierarchical);

            // UCP Registration by token services.
            container.RegisterType<IUcpResultCode<UcpResultCode>, UcpResultCodeProvider>();
            // UCP registration by token services. These use the UcpResultCode-based result code
            // provider registered on the line above.
            container.RegisterType<IUcpRegistrationByTokenService, UcpRegistrationByTokenService>();
            container.RegisterType<IUcpAccountAccessorWithAccountExistenceChecker, UcpAccountAccessorController>();
            // Interface-to-interface mapping: resolving IUcpAccountAccessor goes through the
            // IUcpAccountAccessorWithAccountExistenceChecker registration, and so ends at
            // UcpAccountAccessorController.
            container.MapInterface<IUcpAccountAccessor, IUcpAccountAccessorWithAccountExistenceChecker>();
            container.RegisterType<ICiphertextFactory, CiphertextFactory>();
            // A plain EmailViewModel is built with a freshly resolved ValidatorsFactory and no
            // initial address.
            container.RegisterType<EmailViewModel>(c => new EmailViewModel(c.Resolve<ValidatorsFactory>()));
            // Registers a factory delegate rather than an instance. Each call resolves
            // ValidatorsFactory again and passes the given string as the initial mail value. For
            // example, calling the Func with s yields new EmailViewModel(validators, s).
            container.RegisterType<Func<string, EmailViewModel>>(c => mail => new EmailViewModel(c.Resolve<ValidatorsFactory>(), mail));

            // Services required by common and shared UI controls in KIS.
            container.RegisterType<IOpenUrlService, OpenUrlService>();
            // OpenUrlService backs both IOpenUrlService and its base interface
            // IOpenUrlServiceBase.
            container.MapInterface<IOpenUrlServiceBase, OpenUrlService>();
            container.RegisterType<IHtmlLinkHandler, KisHtmlLinkHandler>();
            container.RegisterType<IIpmParamResolver, IpmParamResolver>(LifetimeType.ContainerControlled);
            container.RegisterType<OpenUrlInDefaultBrowser>();
            container.RegisterType<BaseTemplateUrlResolver>();

            // IPM
            container.RegisterType<IpmParametrizationService>();
            // Marketplace settings get a content provider, while the other IPM content types below
            // each get their own IpmContentCollection registration.
            container.RegisterType<IpmContentProvider<MarketplaceSettings>>(LifetimeType.ContainerControlled);
            container.RegisterType<IpmContentCollection<NewsItem>>(LifetimeType.ContainerControlled);
            container.RegisterType<IpmContentCollection<UcpSettings>>(LifetimeType.ContainerControlled);
            container.RegisterType<IpmContentCollection<MoreButton>>(LifetimeType.ContainerControlled);
            container.RegisterType<IpmContentCollection<ApplicationAction>>(LifetimeType.ContainerControlled);
            container.RegisterType<IpmContentCollection<SupportChatLinkSettings>>(LifetimeType.ContainerControlled);
            container.RegisterType<IpmContentCollection<MidTermUpgrade>>(LifetimeType.ContainerControlled);
            container.RegisterType<IpmContentCollection<UpgradeProtectionPage>>(LifetimeType.ContainerControlled);
            container.RegisterType<IpmContentCollection<TryTierButton>>(LifetimeType.ContainerControlled);
            container.RegisterType<IpmContentCollection<RegretPage>>(LifetimeType.ContainerControlled);
            // The performance tool statistics Eka service sits among the IPM entries.
            // PurchaseCommandExecuter and the IPM statistics service follow with a Hierarchical
            // lifetime.
            container.RegisterEkaService<IPerfToolStat>();
            container.RegisterType<PurchaseCommandExecuter>(LifetimeType.Hierarchical); 
            // Fully qualified to select the platform IPM statistics service among the several Ipm
            // namespaces imported above.
            container.RegisterType<IIpmStatisticsService, NorveVia.UI.Platform.Ipm.Services.IpmStatisticsService>(LifetimeType.Hierarchical); 
            container.RegisterType<ITryTierButtonHelper, TryTierButtonHelper>(LifetimeType.Hierarchical);
            container.RegisterType<ITryTierButtonStatisticsSender, TryTierButtonStatisticsSender>(LifetimeType.Hierarchical);

            // Each resolve builds a new Locale from LocalizationPropertiesManager's
            // InstalledCultureName and CustomCultureTail. A change to those values shows up in the
            // next Locale resolved.
            container.RegisterType<Locale>(new InjectionFactory(c => new Locale{LocaleProperty = LocalizationPropertiesManager.InstalledCultureName, Customization = LocalizationPropertiesManager.CustomCultureTail}));
            container.RegisterType<NotificationsProvider>(LifetimeType.Hierarchical);

            container.RegisterType<IUnifiedInfo, UnifiedInfoService>(LifetimeType.ContainerControlled);
            container.RegisterType<IBrinenoPortalRedirector, BrinenoPortalRedirector>(LifetimeType.Hierarchical);

            // UcpServiceAvailableStub, defined at the bottom of this class, reports the UCP
            // service as available in every case.
            container.RegisterType<IUcpServiceAvailabilityChecker, UcpServiceAvailableStub>();
            container.RegisterType<IUcpConnectionStatusService, UcpConnectionStatusService>(LifetimeType.ContainerControlled);
            // UcpService is registered as a concrete type so the next line can expose it as
            // IUcpClientWrapper.
            container.RegisterType<UcpService>(LifetimeType.ContainerControlled);
            container.MapInterface<IUcpClientWrapper, UcpService>();
            container.RegisterEkaService<IXmppClientEventsSubscription>();

            //dashboard
            container.RegisterType<HdpNotificationPanelTileViewModel>();
            container.RegisterType<FeatureSetComponentsProvider>();
            container.RegisterType<KisDashboardVisualFeaturesProvider>();
            container.RegisterType<ISearchControlProvider, SearchControlProvider>(LifetimeType.ContainerControlled);
            container.RegisterType<StatusBarViewModel>();
            container.RegisterType<IBBUnifiedDashboardViewModel, BBUnifiedDashboardViewModel>();

            container.RegisterType<SettingsBlockedNotificationRequest>(LifetimeType.ContainerControlled);
            container.RegisterType<TaskModifiersHolder>(LifetimeType.ContainerControlled);
            // The following Eka services cover application control settings, protection state, IPM
            // user preferences, preinstalled codes, auto activation and password encryption.
            container.RegisterEkaService<IApplicationControlSettings>();
            container.RegisterEkaService<IProtectionState>();

            container.RegisterEkaService<IIpmUserPreferencesPersistentStorage>();
            container.RegisterEkaService<IpmUserPreferencesEventsSubscription>();
            container.RegisterEkaService<IPreinstalledCodeInfoProvider>();
            container.RegisterEkaService<IPreinstalledCodeWriter>();
            container.RegisterEkaService<IAutoActivation>();
            container.RegisterEkaService<IPasswordCrypt>();
            container.RegisterEkaService<ITrialPreinstalledCodeActivation>();

            // The persistence storage, collapse facts, SSO and partner sign-on services follow.
            // The single sign-on manager and HTML stub generator factory are closed over
            // UcpResultCode.
            container.RegisterType<IUserPersistenceStorage, UserPersistenceStorage>();
            container.RegisterType<ICollapseFactProvider, CollapseFactProvider>();
            container.RegisterType<ISsoOptionsProvider, SsoOptionsProvider>(LifetimeType.ContainerControlled);
            container.RegisterType<IPartnerSignOnManager, PartnerSignOnManager>();
            // The generic argument must match the IUcpResultCode<UcpResultCode> registration
            // above.
            container.RegisterType<ISingleSignOnManager, SingleSignOnManager<UcpResultCode>>();
            container.RegisterType<ISingleSignOnSettingsProvider, SingleSignOnSettingsProvider>();
            container.RegisterType<IHttpListenerFactory, HttpListenerFactory>();
            container.RegisterType<IHtmlStubGeneratorFactory<UcpResultCode>, HtmlStubGeneratorFactory<UcpResultCode>>();
            container.RegisterEkaService<IUcpPartnerFacade>();
            container.RegisterEkaService<RegisterPartnerLicenseEvent2Subscription>();
            container.RegisterEkaService<IRegionServicesFactory>();
            container.RegisterEkaService<IUcpLicensingFactory>();
            container.RegisterEkaService<UcpConnectionStatusEventSubscription>();
            container.RegisterEkaService<UcpAccountStatusEventSubscription>();


            // IPM
            container.RegisterEkaService<IIpmService>();
            container.RegisterEkaService<IIpmExtendLicenseContentProvider>();
            container.RegisterEkaService<IZalsalioUcpProductInfoProvider>();
            // IPM

            container.RegisterType<IEkaTaskManager, EkaTaskManager>(LifetimeType.Hierarchical);
            container.MapInterface<ITaskManager, IEkaTaskManager>();
            container.MapInterface<ITaskStateEventsSubscription, IEkaTaskManager>();
            container.MapInterface<ITaskConfigurationEventsSubscription, IEkaTaskManager>();
            container.RegisterEkaService<IIpmStatistics>();
            // Unlike the neighbouring optional services, no predicate is passed here.
            container.RegisterEkaOptionalService<ISubscriptionsSettings>();
            container.RegisterEkaService<IUcpClient>();
            // Both optional UCP account-info registrations use the constant-true predicate.
            container.RegisterEkaOptionalService<IUcpAccountInfoProvider>(() => true);
            container.RegisterEkaOptionalService<UcpAccountInfoChangedEventSubscription>(() => true);
            container.RegisterEkaService<IBrinenoPortalUrlProvider>();
            container.RegisterEkaService<IAccountAccessor>();
            container.RegisterEkaService<IDeviceManagerFactory>();
            container.RegisterEkaService<IHardwareIdProvider>();
            container.RegisterEkaService<ITicketRefreshScheduler>();
            container.RegisterEkaService<IAgreementsService>();
            container.RegisterEkaService<IAgreementsPath>();
            container.RegisterEkaService<IAgreementsPathEx>();
            container.RegisterEkaService<AggregatedAgreementsEventsSubscription>();
            container.RegisterEkaService<IPurchaseUrlProvider>();
            container.RegisterEkaService<PurchaseUrlProviderEventsSubscription>();

            // True for Kis, Kts, Zennonix and Ktpm. The pattern with "or" and the trailing "||"
            // together form a plain four-way check. For example, Klin gives false.
            var isProductWithKsdeSupport = productType is ProductType.Kis or ProductType.Kts or ProductType.Zennonix
                                           || productType == ProductType.Ktpm;
            // Only the deferred wrapper is resolved here. The ProductEnvironment itself is fetched
            // inside the predicates below.
            var deferredProductEnvironment = container.Resolve<DeferredService<ProductEnvironment>>();
            // Because of "&&", GetInstanceSync is called only when the product type supports KSDE.
            // For Klin, the environment is never queried. Each of these three predicates evaluates
            // the same condition on its own.
            container.RegisterEkaOptionalService<IKsdeProductControl>(() => isProductWithKsdeSupport && deferredProductEnvironment.GetInstanceSync().IsKsdeAvailable);
            container.RegisterEkaOptionalService<KsdeFacadeConnectionEventsSubscription>(() => isProductWithKsdeSupport && deferredProductEnvironment.GetInstanceSync().IsKsdeAvailable);
            container.RegisterEkaOptionalService<IKisKsdeIntegrationPolicy>(() => isProductWithKsdeSupport && deferredProductEnvironment.GetInstanceSync().IsKsdeAvailable);

            // True for Kis, Kts, Ktpm, Klin and Zennonix. This is the KSDE set plus Klin: for
            // Klin, patch management is enabled while the KSDE services are not.
            var isPatchManagementAvaliable = productType is ProductType.Kis or ProductType.Kts or ProductType.Ktpm or ProductType.Klin
                                             || productType == ProductType.Zennonix;
            container.RegisterEkaOptionalService<IPatchManagementRestrictionChecker>(() => isPatchManagementAvaliable);

            container.RegisterType<ISystemCredentialsManager, SystemCredentialsManager>(LifetimeType.Hierarchical);

            container.RegisterEkaService<IRequestTierController>();

            // The activation holder is a concrete registration, and the wizard view and view model
            // pair is registered through the view factory helper below.
            container.RegisterType<TrialOrFreeSaasActivationHolder>(LifetimeType.ContainerControlled);

            // Each call pairs a view type with its view model type. The same helper is used again
            // for the agreement dialog further down.
            container.RegisterViewAndViewModelFactory<TrialOrFreeSaasActivationWizard, TrialOrFreeSaasActivationWizardViewModel>();
            container.RegisterViewAndViewModelFactory<MasterLicenseDowngradedToFreePage, MasterLicenseDowngradedToFreePageViewModel>();

            container.RegisterEkaService<ISiteAvailabilityProvider>();
            container.RegisterEkaService<IMyAccountInfoProvider>();
            container.RegisterEkaService<IpmNewsEventsSubscription>();
            container.RegisterEkaService<IIpmNewsProviderFactory>();
            container.RegisterEkaService<IKsdeInstallationService>();
            container.RegisterEkaService<IZalsalioIntegrationService>();
            container.RegisterEkaService<IKlProductIntegrationServiceFactory>();
            container.RegisterEkaService<UcpOwnerIdChangedEventSubscription>();
            container.RegisterEkaService<SafeKidsIntegrationDispositionEventsSubscription>();
            container.RegisterEkaService<ISafeKidsIntegrationDispositionStatusProvider>();
            container.RegisterEkaService<IKlProductCompatibilityProvider>();
            container.RegisterEkaService<KlProductCompatibilityEventsSubscription>();
            container.RegisterEkaService<ProductFeatureProviderEventSubscription>();

            // NavigationLockerService is registered as a concrete type, then exposed through
            // INavigationLockerService.
            container.RegisterType<NavigationLockerService>();
            container.MapInterface<INavigationLockerService, NavigationLockerService>();
            container.RegisterType<NavigationRestrictor>(LifetimeType.Hierarchical);

            container.RegisterType<MasterLicenseDowngradedToFreeHolder>(LifetimeType.ContainerControlled);
            container.RegisterViewAndViewModelFactory<AcceptAgreementDialog, AcceptAgreementViewModel>();
            container.RegisterType<LicenseActivationStateObserver>(LifetimeType.Hierarchical);
            
            // The callback registers SafeKidsParentalControlIntegrationService with a Hierarchical
            // lifetime, and the predicate is constant true.
            container.RegisterOptionalService<ISafeKidsParentalControlIntegrationService>(c => c.RegisterType<ISafeKidsParentalControlIntegrationService, SafeKidsParentalControlIntegrationService>(LifetimeType.Hierarchical), () => true);
            container.RegisterEkaService<ISharingLicenseProvider>();
            container.RegisterEkaService<IQrCodeRequester>();
            container.RegisterEkaService<IFeatureFlags>();
            container.RegisterEkaService<FeatureFlagsEventsSubscription>();
            // FeatureFlagsProvider backs both IPlatformFeatureFlagsProvider and
            // ICoreFeatureFlagsProvider.
            container.RegisterType<FeatureFlagsProvider>(LifetimeType.Hierarchical);
            container.MapInterface<IPlatformFeatureFlagsProvider, FeatureFlagsProvider>();
            container.MapInterface<ICoreFeatureFlagsProvider, FeatureFlagsProvider>();
            container.RegisterEkaService<IDebuggingMechanismsFacade>();
            container.RegisterEkaService<DebuggingMechanismsFacadeEventsSubscription>();
            container.RegisterEkaService<IProductInfoProvider>();
            // The debugging service is registered under its interface. The line after the blank
            // line routes IDebuggingFunctionalityState to DebuggingMechanismsService.
            container.RegisterType<IDebuggingMechanismsService, DebuggingMechanismsService>(LifetimeType.Hierarchical);

            container.MapInterface<IDebuggingFunctionalityState, DebuggingMechanismsService>();
            container.RegisterEkaService<IUcpPreinstalledCredentialsRegistration>();
            container.RegisterEkaService<IUcpRegistrationWithOtherProductCredentials>();
            container.RegisterEkaService<IStatisticsSendChecker>();
            container.RegisterType<PurchaseStatisticsSender>(LifetimeType.Hierarchical);

            // The retriever receives a lambda rather than a dictionary, so region lookup happens
            // on every call, not at registration.
            container.RegisterType<RegionContextParametersRetriever>(
                new InjectionFactory(
                    c => new RegionContextParametersRetriever(
                        regionName =>
                        {
                            // A null region name falls back to "InnerMainWindowRegion", the same
                            // name passed to UserIdRetriever above. IRegionManager is resolved on
                            // every call.
                            var region = c.Resolve<IRegionManager>().Regions[regionName ?? "InnerMainWindowRegion"];
                            // The "as" cast yields null when the region's Context is not a
                            // Dictionary<string, object>, so callers get either the dictionary or
                            // null.
                            return region.Context as Dictionary<string, object>;
                        })));

            // The panel lookup is deferred in a lambda, so the main window need not exist when
            // this is registered. The pool receives the outer container, not the factory's
            // parameter.
            container.RegisterType<PreloadedViewsPool>(
                LifetimeType.ContainerControlled,
                new InjectionFactory(c => new PreloadedViewsPool(
                    () => Application.Current.MainWindow.FindVisualChildren<Panel>().First(p => p.Name == "HiddenPreloadedViews"), container)));

            // The silent mode controller is an Eka service, and SilentModeMonitor is the UI-side
            // monitor registered next to it.
            container.RegisterEkaService<ISilentModeController>();
            container.RegisterType<ISilentModeMonitor, SilentModeMonitor>(LifetimeType.ContainerControlled);
            container.RegisterType<IOnboardingLifetime, OnboardingLifetimeService>(LifetimeType.ContainerControlled);
            // The implementation class name is used exactly as it is declared.
            container.RegisterType<IOnboardingScenarioViewLauncher, OnboardingScenarioViewLancher>();
            container.RegisterType<WindowTfuStateMachine>();
            container.RegisterType<WindowTfuStateLogic>();
            container.RegisterEkaService<ILicenseNameInfoProvider>();
            container.RegisterEkaService<LicenseManagerEventsSubscription>();
            container.RegisterEkaService<ILicenseManager>();
            container.RegisterEkaService<IIpmBriefStateProvider>();
            container.RegisterEkaService<IpmBriefStateEventsSubscription>();
            container.RegisterEkaService<IMspInstallationStatusProvider>();
            // Constant-true predicate, so the sleep mode postponer is always registered.
            container.RegisterEkaOptionalService<ISystemSleepModePostponer>(() => true);
            container.RegisterType<LicenseCommands>(LifetimeType.Hierarchical);
            container.RegisterEkaService<ITierProvider>();
            container.RegisterEkaService<IReservedPortalLicenseActivation>();
            container.RegisterEkaService<ReservedPortalActivationEventsSubscription>();
            container.RegisterEkaService<UcpScenarioRejectedEventsSubscription>();
            container.RegisterType<IThirdPartyApplicationManager, ThirdPartyApplicationManager>(LifetimeType.ContainerControlled);
            // These two helper calls must stay inside this method.
            // InitializeHybridActivationBLTypes resolves ProductType from the container separately
            // from the startupParameters value read above.
            InitializeHybridActivationBLTypes(container);
            InitializeAccountBLTypes(container);
            container.RegisterType<ISessionIdCache, SessionIdCache>(LifetimeType.ContainerControlled);
            container.RegisterType<ISessionIdLogic, SessionIdLogic>(LifetimeType.ContainerControlled);
            container.RegisterEkaService<IWebViewInformationProvider>();
            container.RegisterType<IWebViewBrowserInformationProvider, WebViewBrowserInformationProvider>(LifetimeType.ContainerControlled);
            container.RegisterType<IEdgeBrowserControlFactory, EdgeBrowserControlFactory>();
            container.RegisterType<IAiUsageProvidersControllerProxy, AiUsageProvidersControllerProxy>(LifetimeType.ContainerControlled);
            container.RegisterType<IFreeProductDetector, FreeProductDetector>(LifetimeType.ContainerControlled);
            // KisParametrizationService is the product-specific implementation of
            // IParametrizationService.
            container.RegisterType<IParametrizationService, KisParametrizationService>();
            container.RegisterEkaService<IKisLicenseStatusChecker>();
        }

        /// <inheritdoc/>
        protected override void RegisterStartupWindowServices(IUnityContainer container)
        {
            // Startup window services. The base stage calls this separately from the main-window
            // registrations.
            container.RegisterType<PostInstallStateController>(LifetimeType.ContainerControlled);
            // The post-install and startup-action types are registered under their abstract base
            // classes, so consumers resolve the base and get the KIS implementations.
            container.RegisterType<PostInstallActionsBase, PostInstallActions>();
            container.RegisterType<StartupActionsWindowProviderBase, StartupActionsWindowProvider>();
            container.RegisterEkaService<IProductLocaleManager>();
            container.RegisterEkaService<IProductLocaleProvider>();
            // The locale manager proxy comes after the two Eka locale services it sits beside.
            container.RegisterType<IProductLocaleManagerProxy, ProductLocaleManagerProxy>();
            container.RegisterEkaService<IOsUpgrade>();
            container.RegisterType<StartupActionsBase, StartupActions>();
            // The callback registers ShowProductWindowStartupAction as the IStartupAction, and the
            // predicate is constant true.
            container.RegisterOptionalService<IStartupAction>(c => c.RegisterType<IStartupAction, ShowProductWindowStartupAction>(LifetimeType.ContainerControlled), () => true);
            container.RegisterEkaService<ISettingsChanges>();
            container.RegisterEkaService<IInitModeResetter>();
            container.RegisterEkaService<IInitModeFirstWindowInfo>();
            container.RegisterEkaService<IProductUpdateFacade>();
            // The update facade events service and the silent update service both sit next to the
            // Eka IProductUpdateFacade registration.
            container.RegisterType<ProductUpdateFacadeEventsService>(LifetimeType.ContainerControlled);
            container.RegisterType<ISilentUpdateService, SilentUpdateService>(LifetimeType.ContainerControlled);
            // Navigation tile function counts use a Hierarchical lifetime, unlike the
            // ContainerControlled services around it.
            container.RegisterType<INavigationTileFunctionsCountProvider, NavigationTileFunctionsCountProvider>(LifetimeType.Hierarchical);
        }

        /// <inheritdoc/>
        protected override void RegisterDashboards(IUnityContainer container)
        {
            // The dashboard stage registers only the stub view model and the BB dashboard view.
            container.RegisterType<BBUnifiedDashboardViewModelStub>();
            container.RegisterView<BBDashboardView>();
        }

        /// <summary>
        /// Called from RegisterMainWindowServices before most other main-window services. It is
        /// protected, so a derived stage can call it.
        /// </summary>
        protected void RegisterMainWindowContainerServices(IUnityContainer container)
        {
            // Both concrete providers are registered so the factory below can resolve whichever
            // one it needs.
            container.RegisterType<MenuItemsProvider>(LifetimeType.ContainerControlled);
            container.RegisterType<KisMenuItemsProvider>(LifetimeType.ContainerControlled);
            // The choice is made each time IMenuItemsProvider is resolved, not once at
            // registration.
            container.RegisterType<IMenuItemsProvider>(
                c =>
                {
                    // If IsMigrationMode is true, the generic MenuItemsProvider is returned.
                    // Otherwise, KisMenuItemsProvider is returned.
                    if (c.Resolve<ShellStartupParameters>().IsMigrationMode)
                    {
                        return c.Resolve<MenuItemsProvider>();
                    }
                    else
                    {
                        return c.Resolve<KisMenuItemsProvider>();
                    }
                });
            container.RegisterType<MenuPanelViewsController>(LifetimeType.ContainerControlled);
            // The predicate is constant false, so ProductInformationViewModel is registered as an
            // optional service that is disabled.
            container.RegisterOptionalService<ProductInformationViewModel>(LifetimeType.Hierarchical, () => false);
        }

        /// <summary>
        /// Registers the hybrid activation business-logic services and is called near the end of
        /// RegisterMainWindowServices.
        /// </summary>
        private void InitializeHybridActivationBLTypes(IUnityContainer container)
        {
            // ProductType must be registered in the container on its own, because it is resolved
            // directly here rather than taken from ShellStartupParameters.
            var productType = container.Resolve<ProductType>();
            container.RegisterEkaService<ITicketUpdater>();
            container.RegisterEkaService<IPrimaryTrialLicensing>();
            container.RegisterEkaService<ITrialReactivateInfoProvider>();
            container.RegisterEkaService<IHybridActivationRequestController>();
            container.RegisterEkaService<ILicenseInfoProvider>();
            container.RegisterEkaService<IUcpHybridActivation>();
            container.RegisterEkaService<UcpHybridActivationScenarioRevokedEventsSubscription>();
            container.RegisterEkaService<IFeatureSetProvider>();
            container.RegisterEkaService<ILicenseAccountBasedChangeInfoProvider>();
            // These two event subscriptions pass an explicit ContainerControlled lifetime, unlike
            // the other Eka services in this method.
            container.RegisterEkaService<LicenseAccountBasedChangeEventSubscription>(LifetimeType.ContainerControlled);
            container.RegisterEkaService<ProductStateChangedEventsSubscription>(LifetimeType.ContainerControlled);
            container.RegisterEkaService<ITrialCodeProvider>();
            // Both KFA license transform services are enabled only when productType equals
            // ProductType.Kes. For any other product type, their predicates return false.
            container.RegisterEkaOptionalService<KfaLicenseTransformEventsSubscription>(LifetimeType.ContainerControlled, () => productType == ProductType.Kes);
            container.RegisterEkaOptionalService<IKfaLicenseTransform>(() => productType == ProductType.Kes);
            // The migration scenario backstage is excluded for ZENNONIX, matching the marketplace
            // rule.
            container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage>(() => !productType.IsZennonix());
            // Reactivation, silent install, account requests, startup scenario state and supported
            // tiers are Eka services. The migration info and installation services are UI-side
            // classes.
            container.RegisterEkaService<IReactivationController>();
            container.RegisterEkaService<IProductSilentInstaller>();
            container.RegisterEkaService<IUcpAccountRequests>();
            container.RegisterEkaService<IStartupScenarioStateManager>();
            container.RegisterEkaService<ISupportedTiersProvider>();
            container.RegisterType<IMigrationInfoProvider, MigrationInfoProvider>();
            container.RegisterType<IProductInstallationService, ProductInstallationService>();
            container.RegisterEkaService<ITrialAvailabilityProvider>();
            container.RegisterEkaService<IFilteringParamsUpdater>();
            // Both the activation code classifier and the scenario manager are
            // ContainerControlled.
            container.RegisterType<IActivationCodeClassifier, ActivationCodeClassifier>(LifetimeType.ContainerControlled);
            container.RegisterType<IHybridActivationScenario, ActivationScenarioManager>(LifetimeType.ContainerControlled);
        }

        /// <summary>
        /// Registers the detailed and brief license state services, all with the
        /// ContainerControlled lifetime.
        /// </summary>
        private void InitializeAccountBLTypes(IUnityContainer container)
        {
            container.RegisterType<IDetailedLicenseStatusMetainfoRegistry, DetailedLicenseStatusMetainfoRegistry>(LifetimeType.ContainerControlled);
            container.RegisterType<IDetailedLicenseStateProvider, DetailedLicenseStateProvider>(LifetimeType.ContainerControlled);
            container.RegisterType<IBriefLicenseStateProvider, BriefLicenseStateProvider>(LifetimeType.ContainerControlled);
            container.RegisterType<ILicenseManagerFacade, LicenseManagerFacade>(LifetimeType.ContainerControlled);
            container.RegisterType<IDetailedLicenseNotificationBuilder, DetailedLicenseNotificationBuilder>(LifetimeType.ContainerControlled);
            container.RegisterType<ILicenseRestrictionsSupervisor, LicenseRestrictionsSupervisor>(LifetimeType.ContainerControlled);
        }

        /// <summary>
        /// Serves as the IUcpServiceAvailabilityChecker registered in RegisterMainWindowServices,
        /// so every check reports the UCP service as available.
        /// </summary>
        private sealed class UcpServiceAvailableStub : IUcpServiceAvailabilityChecker
        {
            public bool IsServiceAvailable => true;
        }
    }
}
