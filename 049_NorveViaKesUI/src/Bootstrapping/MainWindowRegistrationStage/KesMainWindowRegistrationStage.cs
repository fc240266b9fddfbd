/*
 * Fills a Unity container for the KES main window, the startup window and the dashboards by
 * overriding three hooks of MainWindowRegistrationStageBase. The main-window hook runs the base
 * registrations first. It then maps KES service types and registers Eka services, and it finishes
 * with the Ksvla group. Several registrations are factories that defer work to resolve or call
 * time: the menu provider choice, the region context lookup, the hidden view panel search and the
 * Ksvla feature check. Each of these reads whatever is resolvable or present at that moment.
 */
namespace NorveVia.Kes.UI.Bootstrapping.MainWindowRegistrationStage
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Kis.UI.Bootstrapping.MainWindowRegistrationStage;
    using NorveVia.Kes.UI.Dashboard.ViewModel;
    using NorveVia.Kes.UI.ProgressTaskBar;
    using NorveVia.Kes.UI.Services;
    using NorveVia.Kes.UI.Services.Encryption;
    using NorveVia.Kes.UI.Services.KSVLA;
    using NorveVia.Kes.UI.Services.ProtectionComponents;
    using NorveVia.Kes.UI.Services.SafeModeProvider;
    using NorveVia.Kes.UI.Services.StandaloneMode;
    using NorveVia.Kes.UI.Licensing.Services;
    using NorveVia.Kes.UI.Services.Updater;
    using NorveVia.Kes.UI.StartActions;
    using NorveVia.Kes.UI.ViewModels;
    using NorveVia.Kes.UI.Services.RaVpn;
    using NorveVia.Kis.UI;
    using NorveVia.Kis.UI.Dashboard.View;
    using NorveVia.Kis.UI.Dashboard.ViewModel;
    using NorveVia.Kis.UI.MainWindow.Kes.Services;
    using NorveVia.Kis.UI.MainWindow.Services;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.DebuggingMechanisms;
    using NorveVia.Kis.UI.Services.Encryption;
    using NorveVia.Kis.UI.Services.NotificationCenter;
    using NorveVia.Kis.UI.Services.Policy;
    using NorveVia.Kis.UI.Services.ProtectionComponents;
    using NorveVia.Kis.UI.Services.SafeModeProvider;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kis.UI.StartActions;
    using NorveVia.Kis.UI.Support;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
    using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Licensing;
    using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
    using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn;
    using NorveVia.Platform.NativeInterop.Eka.Product.Update;
    using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
    using NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Common.IoC;
    using NorveVia.UI.Common.Navigation;
    using NorveVia.UI.Core.IoC;
    using NorveVia.UI.Core.Performance;
    using NorveVia.UI.Platform.Services.Settings;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures.SafeKidsIntegration;
    using NorveVia.UI.Core.Urls;
    using NorveVia.UI.Framework.IoC.Injection;
    using NorveVia.UI.Framework.IoC.Lifetime;
    using NorveVia.Platform.UI.Shell.MainWindow.Services;
    using NorveVia.Platform.UI.Shell.MainWindow.ViewModel;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.License;
    using NorveVia.Platform.UI.Shell.SearchInProduct.Services;
    using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla;
    using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis;
    using Prism.Regions;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Framework.UiKit.Extensions;
    using IProductLicensing = NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing;
    using ISearchControlProvider = NorveVia.Platform.UI.Shell.SearchInProduct.Services.ISearchControlProvider;
    using SearchControlProvider = NorveVia.Platform.UI.Shell.SearchInProduct.Services.SearchControlProvider;
    using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

    public sealed class KesMainWindowRegistrationStage : MainWindowRegistrationStageBase
    {
        /// <summary>
        /// Some factories here use the resolving container c, while others capture the container
        /// passed to this method, such as the preloaded views pool and the Ksvla condition; this
        /// matters if registrations move to another container.
        /// </summary>
        protected override void RegisterMainWindowServices(IUnityContainer container)
        {
            // Runs the base registrations first, so each registration below is made after them.
            base.RegisterMainWindowServices(container);

            // Registers the ready-made ServiceStub object as the instance rather than a type to
            // construct, so the container hands out that object instead of building one.
            container.RegisterInstance<NorveVia.Platform.UI.Shell.MainWindow.Services.IWindowSizeContextService>(
                NorveVia.Platform.UI.Shell.MainWindow.Services.WindowSizeContextService.ServiceStub);

            container.RegisterType<ISafeModeProvider, KesSafeModeProvider>(LifetimeType.Singleton);
            container.RegisterType<IComponentTypeConverter, KesComponentTypeConverter>(LifetimeType.Transient);
            container.RegisterType<NotificationsProvider>(LifetimeType.Singleton);
            container.RegisterType<IUnifiedInfo, KesUnifiedInfoService>(LifetimeType.Transient);

            container.RegisterUnavailableInterface<ISafeKidsParentalControlIntegrationService>();
            container.RegisterUnavailableInterface<ILicenseNotificationService>();
            container.RegisterType<MainWindowNavigationBlockingViewBase>(LifetimeType.Transient);

            container.RegisterType<KesUpdateInfoProviderServiceProxy>();
            container.RegisterType<IBBUnifiedDashboardViewModel, KesBBUnifiedDashboardViewModel>();
            container.RegisterType<ChallengeResponseServiceProxy>();
            container.RegisterType<PolicyStateServiceProxy>();
            // KES separate settings stack:
            container.RegisterType<KesSettingsManager>(LifetimeType.Transient);
            // Both the KES and the platform settings interfaces map onto the KesSettingsManager
            // registration just above, so code asking for either gets that same concrete type.
            container.MapInterface<IKesSettingsManager, KesSettingsManager>();
            container.MapInterface<IPlatformSettingsManager, KesSettingsManager>();

            // The KSN settings are not built here; the factory reads KesKsnSettings from whatever
            // IKesSettingsManager resolves to, so it depends on the mapping above and changes with
            // it.
            container.RegisterType<ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn.Settings>>(
                c => c.Resolve<IKesSettingsManager>().KesKsnSettings);

            // One singleton DummyActiveLicenseProvider registration backs two interfaces, active
            // license state and update availability, so the same type answers both.
            container.RegisterType<DummyActiveLicenseProvider>(LifetimeType.Singleton);
            container.MapInterface<IActiveLicenseStateProvider, DummyActiveLicenseProvider>();
            container.MapInterface<IUpdateAvailabilityProvider, DummyActiveLicenseProvider>();

            container.RegisterEkaService<IPasswordCrypt>();
            container.RegisterType<MenuItemsProvider>();
            container.RegisterType<KesMenuItemsProvider>();
            // The choice is made at resolve time from the startup parameters: with IsMigrationMode
            // true the shared MenuItemsProvider is returned, otherwise KesMenuItemsProvider; both
            // concrete types are registered on the two lines above so the factory can resolve
            // either.
            container.RegisterType<IMenuItemsProvider>(c => c.Resolve<ShellStartupParameters>().IsMigrationMode
                ? c.Resolve<MenuItemsProvider>() : c.Resolve<KesMenuItemsProvider>());

            container.RegisterType<MenuPanelViewsController>(LifetimeType.Transient);
            container.RegisterEkaService<IProductLicensing>();
            container.RegisterEkaService<LicenseStateEventsSubscription>();
            container.RegisterType<KesLicenseStateProvider>(LifetimeType.Singleton);
            container.RegisterType<IProductFeaturesProvider, KesProductFeaturesProvider>(LifetimeType.Transient);
            container.RegisterType<ISearchControlProvider, SearchControlProvider>(LifetimeType.Transient);

            container.RegisterEkaService<IProductInfoProvider>();
            container.RegisterEkaService<LicenseChangedEventsSubscription>();
            container.RegisterEkaService<IPreinstalledCodeInfoProvider>();
            container.RegisterEkaService<IAutoActivation>();
            // The user's stored UI values (the pause-protection window reads them), as the Kis stage maps them.
            container.RegisterType<NorveVia.Kis.UI.Services.PersistenceStorage.IUserPersistenceStorage, NorveVia.Kis.UI.Services.PersistenceStorage.UserPersistenceStorage>();
            // The condition given to these three optional registrations, and to the sleep-mode
            // postponer further down, is a constant false.
            container.RegisterEkaOptionalService<IUcpAccountInfoProvider>(() => false);
            container.RegisterEkaOptionalService<UcpAccountInfoChangedEventSubscription>(() => false);
            container.RegisterEkaOptionalService<IIpmService>(() => false);

            container.RegisterType<IEncryptionAvailabilityChecker, EncryptionAvailabilityChecker>();

            // No file holds a file shredder plugin for this product.
            container.RegisterUnavailableInterface<NorveVia.Platform.UI.Shell.FileShredderPlugin.IFileShredderPlugin>();

            container.RegisterType<NorveVia.Kis.UI.Services.Rebranding.IRebrandingParameters, NorveVia.Kis.UI.Services.Rebranding.RebrandingParameters>();

            // The settings manager and its settings objects take the user's identity, the one
            // statistics service that records their changes and the one notifier that reports
            // their saves, as the Kart stage registers them.
            container.RegisterType<NorveVia.UI.Core.Services.IIdentityProvider, NorveVia.UI.Core.UserManagement.WindowsIdentityProvider>(LifetimeType.Singleton);
            container.RegisterType<NorveVia.UI.Platform.Services.Settings.ISettingsManagerStatisticsService, NorveVia.UI.Platform.Services.Settings.SettingsManagerStatisticsService>(LifetimeType.Singleton);
            container.RegisterType<NorveVia.UI.Platform.Services.Settings.ISettingsSavedNotifier, NorveVia.UI.Platform.Services.Settings.SettingsSavedNotifier>(LifetimeType.Singleton);

            // The retriever gets a delegate rather than a value, so the region manager is resolved
            // and the region looked up each time a context is requested, not when this
            // registration runs.
            container.RegisterType<RegionContextParametersRetriever>(
                new InjectionFactory(
                    c => new RegionContextParametersRetriever(regionName =>
                    {
                        // A null region name falls back to InnerMainWindowRegion; for example, a
                        // call with null reads that region's context, while a call with any other
                        // name reads the named region.
                        var region = c.Resolve<IRegionManager>().Regions[regionName ?? "InnerMainWindowRegion"];
                        // The as cast yields null when the region has no context or its context is
                        // not a Dictionary<string, object>, so callers receive null in those
                        // cases.
                        return region.Context as Dictionary<string, object>;
                    })));

            // Each resolve builds a new pool from a locator delegate and the container passed to
            // this method, not the resolving container c.
            container.RegisterType<PreloadedViewsPool>(LifetimeType.Transient, new InjectionFactory(
                c =>
                {
                    // The locator searches the visual tree of Application.Current.MainWindow for
                    // panels and takes the first one named HiddenPreloadedViews; First throws
                    // InvalidOperationException when none matches, so the delegate must run only
                    // once a main window holding that panel exists.
                    return new PreloadedViewsPool(
                        () => Application.Current.MainWindow.FindVisualChildren<Panel>().First(p => p.Name == "HiddenPreloadedViews"),
                        container);
                }));

            container.RegisterType<IDebuggingMechanismsService, DebuggingFunctionalityStateStub>(LifetimeType.Singleton);

            container.RegisterEkaService<IProductInformation>();
            // Registered through RegisterOptionalService with a constant true condition; the
            // callback maps ProductInformationViewModel to KesProductInformationViewModel as a
            // singleton.
            container.RegisterOptionalService<ProductInformationViewModel>(
                LifetimeType.Singleton, c => c.RegisterType<ProductInformationViewModel, KesProductInformationViewModel>(LifetimeType.Singleton), () => true);

            container.RegisterEkaService<IRollbackAvailabilityProvider>();
            container.RegisterEkaService<RollbackAvailabilityEventsSubscription>();
            container.RegisterEkaService<ITaskManager>(5011370u);
            container.RegisterEkaService<ITaskStateEventsSubscription>();
            // The settings manager takes the task configuration events, a native service as the task
            // state events are.
            container.RegisterEkaService<ITaskConfigurationEventsSubscription>();
            container.RegisterEkaService<IStandaloneModeProvider>();
            container.RegisterType<StandaloneModeProvider>(LifetimeType.Transient);
            container.RegisterEkaService<IProfileInfoProvider>();

            container.RegisterEkaService<IProductStateProvider>();
            container.RegisterEkaService<ProductStateEventsSubscription>();
            // This qualified Shell.Services.Licensing interface is a separate registration from
            // the unqualified IProductStateProvider two lines above; confusing the two would bind
            // the wrong implementation.
            container.RegisterType<Shell.Services.Licensing.IProductStateProvider, Shell.Services.Licensing.ProductStateProvider>(LifetimeType.Transient);

            container.RegisterEkaOptionalService<ISystemSleepModePostponer>(() => false);
            container.RegisterType<IParametrizationService, NorveVia.Platform.UI.Shell.Services.ParametrizationService>();
            container.RegisterType<IRaVpnAvailabilityProvider, RaVpnAvailabilityProvider>(LifetimeType.Transient);

            // Called last, so the Ksvla registrations come after everything above in this method.
            RegisterKsvlaServices(container);
        }

        /// <summary>
        /// Unlike RegisterMainWindowServices, this hook does not call the base. IStartupAction is
        /// registered as unavailable, StartupActionsBase is mapped to KesStartupActions, and the
        /// window provider and post-install types are registered as themselves.
        /// </summary>
        protected override void RegisterStartupWindowServices(IUnityContainer container)
        {
            container.RegisterUnavailableInterface<IStartupAction>();
            container.RegisterType<Kis.UI.Bootstrapping.StartupWindow.StartupActionsWindowProviderBase>();
            container.RegisterType<Kis.UI.StartActions.StartupActionsBase, KesStartupActions>();
            container.RegisterType<PostInstallActionsBase>();
        }

        /// <summary>
        /// Registers the stub dashboard view model and BBDashboardView without calling the base;
        /// IBBUnifiedDashboardViewModel itself is mapped to KesBBUnifiedDashboardViewModel in
        /// RegisterMainWindowServices, not here.
        /// </summary>
        protected override void RegisterDashboards(IUnityContainer container)
        {
            container.RegisterType<BBUnifiedDashboardViewModelStub>();
            container.RegisterView<BBDashboardView>();
        }

        /// <summary>
        /// The availability service is a singleton and the rest are Eka or optional services;
        /// IKsvlaService goes through RegisterOptionalService with the feature check at the end as
        /// its condition.
        /// </summary>
        private void RegisterKsvlaServices(IUnityContainer container)
        {
            container.RegisterType<IKsvlaAvailabilityService, KsvlaAvailabilityService>(LifetimeType.Singleton);
            container.RegisterType<IKsvlaLicenseService, KsvlaLicenseService>();
            container.RegisterEkaService<IViisConnectionStatusProvider>();
            container.RegisterEkaService<ISvmConnectionStatusProvider>();
            container.RegisterEkaService<ICertificateFacade>();
            container.RegisterEkaService<IClientSessionFacade>();
            container.RegisterEkaService<IClientSessionFactory>();
            container.RegisterEkaService<ICitrixCompatibilityModeProvider>();
            container.RegisterEkaService<ViisConnectionStatusEventsSubscription>();
            container.RegisterEkaService<SvmConnectionStatusEventsSubscription>();
            container.RegisterEkaService<IVirtualMachineInfoProvider>();
            // These two optional registrations pass no condition, unlike the optional Eka
            // registrations in RegisterMainWindowServices.
            container.RegisterEkaOptionalService<IUpdateTaskWasEverCompletedChecker>();
            container.RegisterEkaOptionalService<UpdateCompletedSuccessfullyEventsSubscription>();
            // When the condition runs, it resolves IProductFeatureProvider from the container
            // given to this method and asks whether KesProductFeatures.KsvlaFeature is installed;
            // this interface differs from the IProductFeaturesProvider mapped earlier.
            container.RegisterOptionalService<IKsvlaService>(
                LifetimeType.Singleton,
                c => c.RegisterType<IKsvlaService, KsvlaService>(),
                () => container.Resolve<IProductFeatureProvider>()
                    .IsProductFeatureInstalled(KesProductFeatures.KsvlaFeature));
        }
    }
}
