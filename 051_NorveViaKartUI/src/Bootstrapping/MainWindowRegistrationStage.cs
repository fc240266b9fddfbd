/*
 * Fills a Unity container with the services this product's main window, startup window and
 * dashboard need, in three overrides of a registration stage. The main-window override calls the
 * base version first, then adds its own registrations after the shared ones. Most entries bind an
 * interface to a class with a lifetime, bring in native services through RegisterEkaService, or
 * mark an interface as unavailable. A few bind a second interface to a class registered just
 * before it through MapInterface, so those calls stay after the registration they name. Nothing is
 * resolved while registering; the two factory lambdas run only when their type is first resolved.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Bootstrapping.MainWindowRegistrationStage;
using NorveVia.UI.Framework.IoC;
using Prism.Regions;
using NorveVia.Kis.UI.Dashboard.ViewModel;
using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Kart.UI.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.License;
using NorveVia.Kis.UI.Services.SafeModeProvider;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.SearchInProduct.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kart.UI.Services.Features;
using NorveVia.UI.Core.Urls;
using NorveVia.Platform.NativeInterop.Eka.Bl.Licensing;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Core.Performance;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.Kis.UI.Services.DebuggingMechanisms;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray;
using NorveVia.Kis.UI.Support;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Ksn;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Core.Agreements;
using NorveVia.Kart.UI.Services.Agreement;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.InstallId;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.Kis.UI.Services.Browser;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Visuals.Services;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ui;
using NorveVia.UI.Core.Visuals.Helpers;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.UI.Common.IoC;
using NorveVia.Kart.UI.Registration.View;
using NorveVia.Kart.UI.Registration.ViewModel;
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.Kart.UI.Services.Trial;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.Installer;
using NorveVia.Kart.UI.Services.Onboarding;
using NorveVia.Kis.UI.Bootstrapping.StartupWindow;
using NorveVia.Kart.UI.StartActions.StartActions;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Kart.UI.StartActions;
using NorveVia.Kart.UI.MainWindow.MainMenu;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.WhatsNew;
using ISearchControlProvider = NorveVia.Platform.UI.Shell.SearchInProduct.Services.ISearchControlProvider;
using SearchControlProvider = NorveVia.Platform.UI.Shell.SearchInProduct.Services.SearchControlProvider;

namespace NorveVia.Kart.UI.Bootstrapping
{
    /// <summary>
    /// Product-specific registration stage; each override below extends one step of the shared
    /// stage.
    /// </summary>
    public sealed class MainWindowRegistrationStage : MainWindowRegistrationStageBase
    {
        /// <summary>
        /// Registers services for the main window: settings, licensing, menus, features, browser,
        /// agreements, registration and trial.
        /// </summary>
        protected override void RegisterMainWindowServices( IUnityContainer container )
        {
            // The shared registrations go in first, so everything below is added after them.
            base.RegisterMainWindowServices( container );

            // A fixed stub instance is registered, so every resolve of IWindowSizeContextService
            // returns that same object rather than building one.
            container.RegisterInstance<IWindowSizeContextService>
            (
                WindowSizeContextService.ServiceStub
            );

            container.RegisterType<ISafeModeProvider, SafeModeProvider>( LifetimeType.ContainerControlled );

            // Names are fully qualified to pair the shared converter interface with this product's
            // own converter class.
            container.RegisterType<NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter, NorveVia.Kart.UI.Services.ProtectionComponents.KartComponentTypeConverter>( LifetimeType.Singleton );

            // The concrete type is registered under itself, so callers resolve
            // NotificationsProvider directly rather than through an interface.
            container.RegisterType
            (
                typeof(NotificationsProvider),
                LifetimeType.ContainerControlled
            );

            container.RegisterType<IUnifiedInfo, UnifiedInfoService>( LifetimeType.Singleton );

            // License notifications are registered as unavailable for this product, like the file
            // shredder plugin below.
            container.RegisterUnavailableInterface<ILicenseNotificationService>();

            // No file holds a file shredder plugin for this product.
            container.RegisterUnavailableInterface<NorveVia.Platform.UI.Shell.FileShredderPlugin.IFileShredderPlugin>();

            // Unlike most registrations here, this one passes no lifetime and takes the
            // extension's default.
            container.RegisterType<NorveVia.Kis.UI.Services.Rebranding.IRebrandingParameters, NorveVia.Kis.UI.Services.Rebranding.RebrandingParameters>();

            container.RegisterType<MainWindowNavigationBlockingViewBase, NorveVia.Kart.UI.Services.ViewNavigation.MainWindowNavigationBlockingView>( LifetimeType.Singleton );

            // The dashboard view model interface maps to this product's class; RegisterDashboards
            // separately registers a stub view model.
            container.RegisterType
            (
                typeof(IBBUnifiedDashboardViewModel),
                typeof(NorveVia.Kart.UI.Dashboard.ViewModel.BBUnifiedDashboardViewModel)
            );

            // The product settings manager is a singleton; the MapInterface call further down lets
            // callers of IPlatformSettingsManager reach this same class.
            container.RegisterType<NorveVia.Kart.UI.Services.Settings.ISettingsManager, NorveVia.Kart.UI.Services.Settings.SettingsManager>( LifetimeType.Singleton );

            // The settings manager and its settings objects take the user's identity, the one
            // statistics service that records their changes and the one notifier that reports
            // their saves.
            container.RegisterType<NorveVia.UI.Core.Services.IIdentityProvider, NorveVia.UI.Core.UserManagement.WindowsIdentityProvider>( LifetimeType.Singleton );
            container.RegisterType<NorveVia.UI.Platform.Services.Settings.ISettingsManagerStatisticsService, NorveVia.UI.Platform.Services.Settings.SettingsManagerStatisticsService>( LifetimeType.Singleton );
            container.RegisterType<NorveVia.UI.Platform.Services.Settings.ISettingsSavedNotifier, NorveVia.UI.Platform.Services.Settings.SettingsSavedNotifier>( LifetimeType.Singleton );

            // Must stay after the settings manager registration above, since it names that class.
            container.MapInterface<IPlatformSettingsManager, NorveVia.Kart.UI.Services.Settings.SettingsManager>();

            // One dummy class answers two interfaces, active license state and update
            // availability; the mapping is chained onto the result of the registration.
            container
                .RegisterType<IActiveLicenseStateProvider, DummyActiveLicenseProvider>( LifetimeType.ContainerControlled )
                .MapInterface<NorveVia.UI.Platform.Services.IUpdateAvailabilityProvider, DummyActiveLicenseProvider>();

            container.RegisterType<IMenuItemsProvider, Kart.UI.MainWindow.Services.KartMenuItemsProvider>();

            // Registered as a singleton because MainWindowServicesInitializationStage later
            // resolves it and adds the dashboard menu item to that one instance.
            container.RegisterType
            (
                typeof(MenuPanelViewsController),
                LifetimeType.Singleton
            );

            container.RegisterType
            (
                typeof(IProductFeaturesProvider),
                typeof(ProductFeaturesProvider),
                LifetimeType.Singleton
            );

            container.RegisterType<NorveVia.Kart.UI.Services.Features.IFeatureFlagProvider, NorveVia.Kart.UI.Services.Features.FeatureFlagProvider>( LifetimeType.Singleton );

            container.RegisterType<IParametrizationService, ParametrizationService>();

            // The aliases at the top of the file pin these names to the shell's search-in-product
            // namespace.
            container.RegisterType<ISearchControlProvider, SearchControlProvider>( LifetimeType.Singleton );

            container.RegisterEkaService<LicenseChangedEventsSubscription>();

            // The retriever gets a function rather than a region: each call resolves the region
            // manager anew, looks up the named region and returns its context. Example: a call
            // with null looks up "InnerMainWindowRegion"; a call with "X" looks up "X".
            container.RegisterType<RegionContextParametersRetriever>( new InjectionFactory( c => new RegionContextParametersRetriever( regionName =>
            {
                var region = c.Resolve<IRegionManager>().Regions[regionName ?? "InnerMainWindowRegion"];
                // The as-cast yields null when the region's context is not a Dictionary<string,
                // object>, so callers must handle a null result.
                return region.Context as Dictionary<string, object>;
            } ) ) );

            // The pool gets a function that finds the first Panel named "HiddenPreloadedViews" in
            // the main window's visual tree; it runs only when called, so the main window must
            // exist by then, and First throws InvalidOperationException if no such panel is found.
            // The outer container is passed, not the factory's argument.
            container.RegisterType<PreloadedViewsPool>( LifetimeType.Singleton, new InjectionFactory( c => new PreloadedViewsPool( () => Application.Current.MainWindow.FindVisualChildren<Panel>().First( p => p.Name == "HiddenPreloadedViews" ), container ) ) );

            // Debugging mechanisms are served by a stub for this product.
            container.RegisterType<NorveVia.Kis.UI.Services.DebuggingMechanisms.IDebuggingMechanismsService, DebuggingFunctionalityStateStub>( LifetimeType.ContainerControlled );

            container.RegisterEkaService<IProductInformation>();

            container.RegisterEkaService<IMachineIdService>();

            container.RegisterEkaService<IInstallationIdProvider>();

            // The availability predicate always returns true, so this optional view model is
            // always offered.
            container.RegisterOptionalService<ProductInformationViewModel>( LifetimeType.ContainerControlled, () => true );

            container.RegisterEkaService<ITaskManager>( 0x4C77AA );

            container.RegisterEkaService<ITaskStateEventsSubscription>();

            // The settings manager takes the task configuration events and the application control
            // settings, native services as the task state events are.
            container.RegisterEkaService<ITaskConfigurationEventsSubscription>();

            container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSettings>();

            container.RegisterEkaService<IProfileInfoProvider>();

            container.RegisterEkaService<IKsnTransport>();

            container.RegisterEkaService<IAgreementsPath>();

            container.RegisterEkaService<IAgreementsManager>();

            container.RegisterEkaService<IPermissionsChecker>();

            container.RegisterEkaService<AcceptanceFactChangedEventSubscription>();

            // The agreements proxy and info provider are singletons built on top of the native
            // agreements services registered just above.
            container.RegisterType<IAgreementsManagerProxy, AgreementsManagerProxy>( LifetimeType.Singleton );

            container.RegisterType<IAgreementsInfoProvider, AgreementsInfoProvider>( LifetimeType.Singleton );

            // Browser options, initializer and WebView information are singletons; the Edge
            // control factory takes the default lifetime.
            container.RegisterType<IBrowserOptions, BrowserOptions>( LifetimeType.Singleton );

            container.RegisterType<IBrowserInitializer, BrowserInitializer>( LifetimeType.Singleton );

            container.RegisterEkaService<IWebViewInformationProvider>();

            container.RegisterType<IWebViewBrowserInformationProvider, WebViewBrowserInformationProvider>( LifetimeType.Singleton );

            container.RegisterType<IEdgeBrowserControlFactory, EdgeBrowserControlFactory>();

            // Native registration services: facade, progress notifications, events, stored info,
            // statistics and page path.
            container.RegisterEkaService<IRegistrationFacade>();

            container.RegisterEkaService<IRegistrationProgressNotifications>();

            container.RegisterEkaService<IRegistrationEvents>();

            container.RegisterEkaService<IRegistrationInfoStorage>();

            container.RegisterEkaService<RegistrationEventsSubscription>();

            container.RegisterEkaService<IRegistrationStatisticsCollector>();

            container.RegisterEkaService<IRegistrationPagePathProvider>();

            // Registration services built by the container on top of the native ones above,
            // including the web registration service, web message receiver and page path.
            container.RegisterType<IRegistrationService, RegistrationService>();

            container.RegisterType<IWebRegistrationService, BitrixRegistrationService>();

            container.RegisterType<IWebMessageReceiver, WebMessageReceiver>();

            container.RegisterType<IRegistrationPagePath, RegistrationPagePath>();

            container.RegisterType<IPerformanceCounter, PerformanceCounter>();

            container.RegisterType<NorveVia.Kart.UI.Registration.Services.IBrowserLoadTimeoutProvider, NorveVia.Kart.UI.Registration.Services.BrowserLoadTimeoutProvider>();

            // Registers the background window view together with a factory for its view model.
            container.RegisterViewAndViewModelFactory<RegistrationBackgroundWindow, RegistrationBackgroundViewModel>();

            // Trial and onboarding availability services each have container-controlled lifetime.
            container.RegisterType<ITrialService, TrialService>( LifetimeType.ContainerControlled );

            container.RegisterType<IOnboardingAvailibilityProvider, OnboardingAvailibilityProvider>( LifetimeType.ContainerControlled );
        }
        
        /// <summary>
        /// Registers what the startup window needs: the what's-new native service, startup and
        /// post-install actions, and the show-product-window action.
        /// </summary>
        protected override void RegisterStartupWindowServices( IUnityContainer container )
        {
            container.RegisterEkaService<IKartWhatsNew>();

            container.RegisterType<StartupActionsWindowProviderBase>();
            // The base startup actions type resolves to this product's startup actions.
            container.RegisterType<StartupActionsBase, KartStartupActions>();
            container.RegisterType<PostInstallActionsBase>();
            // One singleton action also serves as the IShowProductWindowStartupChecker through the
            // mapping on the next line, which must follow this registration.
            container.RegisterType<ShowProductWindowStartupAction>( LifetimeType.Singleton );
            container.MapInterface<IShowProductWindowStartupChecker, ShowProductWindowStartupAction>();
        }

        /// <summary>
        /// Registers the dashboard stub view model under its own type and the dashboard view.
        /// </summary>
        protected override void RegisterDashboards( IUnityContainer container )
        {
            container.RegisterType<BBUnifiedDashboardViewModelStub>();

            container.RegisterView<NorveVia.Kis.UI.Dashboard.View.BBDashboardView>();
        }
    }
}
