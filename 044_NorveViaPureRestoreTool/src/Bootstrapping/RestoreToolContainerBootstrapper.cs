/*
 * Builds the restore tool's Prism and Unity setup in one fixed sequence. It installs the
 * navigation-aware dispatcher and module loader, creates the module catalog, and fills the
 * container with region, native, service and view registrations. It then points both service
 * locators at the container, sets region adapters and default behaviors, and finally creates the
 * main window and attaches the region manager to it. Later steps resolve what earlier steps
 * registered, so the order in Run matters. Callers reach it through IBootstrapper.Run, which goes
 * through Prism's parameterless Run to the overridden Run(bool).
 */
using System;
using System.Windows;
using Prism.Regions;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.DisplayTypes;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Core.UserManagement;
using NorveVia.UI.Framework.Eka.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Navigation;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Views.PathBrowsing.Services;
using NorveVia.Pure.RestoreTool.Common.Navigation;
using NorveVia.Pure.RestoreTool.Common.Prism;
using NorveVia.Pure.RestoreTool.Environment;
using NorveVia.Pure.RestoreTool.Help;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.Pure.RestoreTool.NativeInterop;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.Pure.RestoreTool.ShutdownServices;
using NorveVia.Pure.RestoreTool.View;
using NorveVia.Pure.RestoreTool.View.Factories;
using NorveVia.Pure.RestoreTool.View.Encryption;
using NorveVia.Pure.RestoreTool.ViewModel;
using NorveVia.Pure.RestoreTool.ViewModel.VaultList;
using NorveVia.Pure.RestoreTool.Encryption.Services;
using ViewsActivationStateController = NorveVia.Pure.RestoreTool.Common.Navigation.ViewsActivationStateController;
using RegionNavigationContentLoader = NorveVia.Pure.RestoreTool.Common.Navigation.RegionNavigationContentLoader;
using DiscardingRegionMemberLifetimeBehavior = NorveVia.Pure.RestoreTool.Common.Navigation.DiscardingRegionMemberLifetimeBehavior;
using WindowsWithModalChilds = NorveVia.Pure.RestoreTool.Navigation.WindowsWithModalChilds;
using WindowLauncher = NorveVia.Pure.RestoreTool.Navigation.WindowLauncher;
using BackNavigationService = NorveVia.Pure.RestoreTool.Navigation.BackNavigationService;
using ActiveViewProvider = NorveVia.Pure.RestoreTool.Navigation.ActiveViewProvider;
using IParamResolver = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IParamResolver;
using PriorityRegionBehaviors = NorveVia.UI.Common.Navigation.PriorityRegionBehaviors;


namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
    public sealed class RestoreToolContainerBootstrapper : Prism.Bootstrapper, IBootstrapper
    {
        /// <summary>
        /// Stores the given container as is; every registration and resolution in this class goes
        /// through it.
        /// </summary>
        public RestoreToolContainerBootstrapper(IUnityContainer container)
        {
            container.EnsureArgumentIsNotNull(nameof(container));
            Container = container;
        }

        public IUnityContainer Container { get; }

        /// <summary>
        /// Replaces Prism's default sequence and never reads runWithDefaultConfiguration; no logger
        /// is created and the base configuration methods are not called, so only the steps listed
        /// here run.
        /// </summary>
        public override void Run(bool runWithDefaultConfiguration)
        {
            // Set before any other step, so everything that follows already sees this dispatcher
            // as NavigationAwareDispatcher.Current.
            NavigationAwareDispatcher.Current = new UiKitNavigationAwareDispatcher();
            ModuleLoader.Initialize(Container, ModuleParams.Default);

            // The catalog must exist before ConfigureContainer, which registers this same
            // ModuleCatalog object as the IModuleCatalog instance; reversing the two would hand a
            // null catalog to RegisterInstance.
            ModuleCatalog = CreateModuleCatalog();
            ConfigureContainer();
            // Uses the CommonServiceLocator.IServiceLocator instance registered in
            // ConfigureContainer.
            ConfigureServiceLocator();
            // The returned mappings and behavior factory are not kept; the adapters and behaviors
            // go into the objects these methods resolve from the container.
            ConfigureRegionAdapterMappings();
            ConfigureDefaultRegionBehaviors();
            RegisterFrameworkExceptionTypes();
            // Runs last: the shell's regions can only be adapted once adapter mappings and default
            // behaviors are in place.
            InitializeRegions();
        }

        private void InitializeRegions()
        {
            // Creating the shell resolves MainWindowFactory, registered in RegisterViews; the
            // resolved region manager is then attached to the window so regions declared on it
            // register with that manager.
            RegionManager.SetRegionManager(CreateShell(), Container.Resolve<IRegionManager>());
            // Asks pending region declarations to be created now instead of waiting for later
            // events.
            RegionManager.UpdateRegions();
        }

        /// <summary>
        /// Create the shell or main window of the application.
        /// </summary>
        /// <returns>The shell of the application.</returns>
        /// <remarks>
        /// If the returned instance is a <see cref="DependencyObject"/>, the
        /// <see cref="Bootstrapper"/> will attach the default <see cref="IRegionManager"/> of
        /// the application in its <see cref="RegionManager.RegionManagerProperty"/> attached
        /// property in order to be able to add regions by using the <see cref="RegionManager.RegionNameProperty"/>
        /// attached property from XAML.
        /// </remarks>
        protected override DependencyObject CreateShell()
        {
            // Resolved from the container, so MainWindowFactory must already be registered;
            // RegisterViews does this during ConfigureContainer.
            MainWindowFactory mainWindowFactory = Container.Resolve<MainWindowFactory>();
            Window mainWindow = mainWindowFactory.CreateMainWindow();
            return mainWindow;
        }

        /// <summary>
        /// Prism's region and navigation types come first, then native services, tracer,
        /// application services and views; the help provider comes last because it resolves from
        /// the filled container.
        /// </summary>
        private void ConfigureContainer()
        {
            // This locator instance is what ConfigureServiceLocator's provider lambda hands out.
            Container.RegisterInstance<CommonServiceLocator.IServiceLocator>(new RapidUnityContainerServiceLocator(Container));
            Container.RegisterInstance<Prism.Modularity.IModuleCatalog>(ModuleCatalog);

            // The concrete controller is registered before MapInterface points the abstract base
            // at it.
            Container.RegisterType<ViewsActivationStateRegistry>(LifetimeType.ByRequest);
            Container.RegisterType<ViewsActivationStateController>(LifetimeType.ByRequest);
            Container.MapInterface<ViewsActivationStateControllerBase, ViewsActivationStateController>();
            Container.RegisterType<WindowStateToViewActivationStateBinder>(LifetimeType.ByRequest);

            Container.RegisterType<IDrivesInfoProvider, DrivesInfoProvider>(LifetimeType.ByRequest);
            // Registered without a lifetime argument, unlike its neighbours, so whatever lifetime
            // RegisterType uses by default applies.
            Container.RegisterType<IRegionNavigationJournal, RegionNavigationJournal>();
            Container.RegisterType<IRegionNavigationContentLoader, RegionNavigationContentLoader>(LifetimeType.ByRequest);

            Container.RegisterType<RegionAdapterMappings>(LifetimeType.ByRequest);
            Container.RegisterType<IRegionManager, RegionManager>(LifetimeType.ByRequest);
            Container.RegisterType<IRegionBehaviorFactory, RegionBehaviorFactory>(LifetimeType.ByRequest);
            Container.RegisterType<IRegionNavigationJournalEntry, RegionNavigationJournalEntry>(LifetimeType.PerResolve);
            Container.RegisterType<IRegionNavigationService, RegionNavigationService>(LifetimeType.PerResolve);

            RegisterNativeServices();
            RegisterTracer();
            RegisterServices();
            RegisterViews();

            // Runs after all registrations because it resolves RestoreToolHelpInfo from the filled
            // container.
            SetHelpProvider();
        }

        private void RegisterTracer()
        {
            // The tracer is resolved, not created, and handed to EkaTracerInstaller together with
            // the NativeConstants.IsReleaseMode flag.
            IEkaTracer ekaTracer = Container.Resolve<IEkaTracer>();
            EkaTracerInstaller.InstallTracer(NativeConstants.IsReleaseMode, ekaTracer);
        }

        private void SetHelpProvider()
        {
            // Stores the resolved help info in the static HelpProvider.HelpInfo, where any code
            // reading it sees this instance.
            HelpProvider.HelpInfo = Container.Resolve<RestoreToolHelpInfo>();
        }

        private void RegisterViews()
        {
            // CreateShell resolves this factory; InitializeRegions runs after ConfigureContainer,
            // so the registration is in place by then.
            Container.RegisterType<MainWindowFactory>();

            // Each call registers a view together with its view model; names need not match, as
            // VaultView pairs with VaultListViewModel below.
            Container.RegisterViewAndViewModelFactory<MainWindowContainer, MainWindowContainerViewModel>();
            Container.RegisterViewAndViewModelFactory<MainView, MainViewModel>();
            Container.RegisterViewAndViewModelFactory<MainBackupView, MainBackupViewModel>();
            Container.RegisterViewAndViewModelFactory<SelectBackupAndRestoreFilesView, SelectBackupAndRestoreFilesViewModel>();
            Container.RegisterViewAndViewModelFactory<SelectDestinationPathView, SelectDestinationPathViewModel>();
            Container.RegisterViewAndViewModelFactory<RestoreProgressView, RestoreProgressViewModel>();
            Container.RegisterViewAndViewModelFactory<SelectStorageView, SelectStorageViewModel>();
            Container.RegisterViewAndViewModelFactory<FileVersionsView, FileVersionsViewModel>();

            Container.RegisterViewAndViewModelFactory<VaultView, VaultListViewModel>();
            Container.RegisterViewAndViewModelFactory<PasswordRequestView, PasswordRequestViewModel>();
            Container.RegisterViewAndViewModelFactory<VaultOperationErrorDialog, VaultOperationErrorDialogViewModel>();
        }

        private void RegisterServices()
        {
            // ShutdownServicesBootstrapper resolves this type and calls Intiailize on it, relying
            // on this Singleton registration.
            Container.RegisterType<ApplicationCloser>(LifetimeType.Singleton);

            // One launcher registration serves four interfaces; the two IPathBrowseDialogLauncher
            // types come from different namespaces and are both mapped to it.
            Container.RegisterType<RestoreToolViewLauncher>(LifetimeType.ByRequest);
            Container.MapInterface<IBackupViewLauncher, RestoreToolViewLauncher>();
            Container.MapInterface<IRestoreToolViewLauncher, RestoreToolViewLauncher>();
            Container.MapInterface<IPathBrowseDialogLauncher, RestoreToolViewLauncher>();
            Container.MapInterface<Visuals.Interactivity.IPathBrowseDialogLauncher, RestoreToolViewLauncher>();

            Container.RegisterType<VisibleWindows>(LifetimeType.ByRequest);
            Container.RegisterType<WindowsWithModalChilds>(LifetimeType.ByRequest);
            Container.RegisterType<WindowLauncher>(LifetimeType.ByRequest);
            Container.RegisterType<IVisibleViewsController, VisibleViewsController>();

            Container.RegisterType<IStructSerializer, StructSerializer>(LifetimeType.ByRequest);
            Container.RegisterType<DeferredService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics.IUiStatistics>>(
                LifetimeType.Singleton);
            Container.RegisterType<RestoreToolEnvironment>();
            // Any consumer asking for TaskFactory receives CpuCountLimitedConcurrencyTaskFactory
            // instead of the framework's own type.
            Container.RegisterType<System.Threading.Tasks.TaskFactory, CpuCountLimitedConcurrencyTaskFactory>();
            // Both are Singletons; SetDecidersBootstrapper resolves RestoreConflictDecider to hook
            // its handler into the native events.
            Container.RegisterType<RestoreTaskManager>(LifetimeType.Singleton);
            Container.RegisterType<RestoreConflictDecider>(LifetimeType.Singleton);
            // The factory builds BackNavigationService by hand so it can pass the region name, a
            // plain string the container cannot supply.
            Container.RegisterType<INavigationService, BackNavigationService>(LifetimeType.ByRequest, new InjectionFactory(
                c => new BackNavigationService(
                    c.Resolve<ViewNavigationEvents>(),
                    c.Resolve<IRegionManager>(),
                    "MainWindowContainerRegion")));
            // Uses the same region name as the navigation service above; change both together.
            Container.RegisterType<IActiveViewProvider, ActiveViewProvider>(LifetimeType.ByRequest, new InjectionFactory(
                    c => new ActiveViewProvider("MainWindowContainerRegion")));
            Container.RegisterType<IParamResolver, ParamResolver>();
            Container.RegisterType<IParametrizationService, ParametrizationService>();
            Container.RegisterType<NorveVia.Kis.UI.Visuals.Interfaces.ILocalizedProductNameProvider, LocalizedProductNameProvider>();

            Container.RegisterType<IThreadDriverVisibilityController, ThreadVisibilityControllerStub>();
            // A single WindowsIdentityProvider object, created here, is registered as the
            // instance.
            Container.RegisterInstance<IIdentityProvider>(new WindowsIdentityProvider(), LifetimeType.ByRequest);
            Container.RegisterType<IProcessStarter, ProcessStarter>(LifetimeType.ByRequest);
            Container.RegisterType<IWebBrowserLauncher, StartingProcessWebBrowserLauncher>(LifetimeType.ByRequest);
            Container.RegisterType<IFileSystemPathItemProvider, FileSystemPathItemProvider>(LifetimeType.ByRequest);
            // Two interfaces named IFileSystemPathItemProvider are registered: the one qualified
            // with PathBrowsing.Services and the one brought in by the using directives.
            Container.RegisterType<PathBrowsing.Services.IFileSystemPathItemProvider, PathBrowsing.Services.FileSystemPathItemProvider>(LifetimeType.ByRequest);
            Container.RegisterType<IExplorerLauncher, ExplorerLauncher>(LifetimeType.Singleton);
            Container.RegisterType<IVaultInfoListProvider, VaultInfoListProvider>(LifetimeType.ByRequest);
        }

        private void RegisterNativeServices()
        {
            // The provider is resolved once, and each Create method is called right here, so all
            // six native objects exist before RegisterServices runs.
            NativeServicesProvider nativeServicesProvider = Container.Resolve<NativeServicesProvider>();
            Container.RegisterInstance(
                nativeServicesProvider.CreateServiceLocator(),
                LifetimeType.ByRequest);
            Container.RegisterInstance(
                nativeServicesProvider.CreateRemoteServiceLocator(),
                LifetimeType.ByRequest);
            Container.RegisterInstance(
                nativeServicesProvider.CreateTaskManager(),
                LifetimeType.ByRequest);
            Container.RegisterInstance(
                nativeServicesProvider.CreateEnvironment(),
                LifetimeType.ByRequest);
            Container.RegisterInstance(
                nativeServicesProvider.CreatePragueMessageDispatcher(),
                LifetimeType.ByRequest);
            Container.RegisterInstance(
                nativeServicesProvider.CreateTracer(),
                LifetimeType.ByRequest);

            // These bindings sit after the native service locators above, because resolving them
            // likely goes through those locators. The backup services come from BackupModule.
            Container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure.IPasswordCrypt>();
            Container.Resolve<BackupModule>().Register();

            // SetDecidersBootstrapper resolves the concrete RestoreToolNativeEvents type, not this
            // interface.
            Container.RegisterType<IProfileProductEvents, Events.RestoreToolNativeEvents>(LifetimeType.ByRequest);
        }

        /// <summary>
        /// Both locators get this container: Prism's CommonServiceLocator through the
        /// IServiceLocator instance registered in ConfigureContainer, and the framework's own.
        /// </summary>
        protected override void ConfigureServiceLocator()
        {
            // CommonServiceLocator calls this provider on each ServiceLocator.Current access, so
            // each lookup resolves the IServiceLocator instance from the container.
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => Container.Resolve<CommonServiceLocator.IServiceLocator>());
            ServiceLocator.SetContainer(Container);
        }

        protected override RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            var regionAdapterMappings = Container.Resolve<RegionAdapterMappings>();
            // Only ContentControl gets an adapter because the base defaults are not added; Prism's
            // mapping lookup walks up base types, so controls derived from ContentControl use it
            // too, while other hosts such as ItemsControl find no mapping.
            regionAdapterMappings.RegisterMapping(typeof(System.Windows.Controls.ContentControl), Container.Resolve<ContentControlRegionAdapter>());
            return regionAdapterMappings;
        }

        /// <summary>
        /// The base implementation is not called, so only the five behaviors below become defaults;
        /// AddIfMissing leaves any behavior already registered under the same key untouched.
        /// </summary>
        protected override IRegionBehaviorFactory ConfigureDefaultRegionBehaviors()
        {
            var defaultRegionBehaviors = Container.Resolve<IRegionBehaviorFactory>();
            if (defaultRegionBehaviors != null)
            {
                defaultRegionBehaviors.AddIfMissing("PriorityObserverBehavior", typeof(PriorityRegionBehaviors.PriorityObserverBehavior));
                // The RegionMemberLifetimeBehavior key is taken by
                // DiscardingRegionMemberLifetimeBehavior rather than Prism's class of that name.
                defaultRegionBehaviors.AddIfMissing("RegionMemberLifetimeBehavior", typeof(DiscardingRegionMemberLifetimeBehavior));
                defaultRegionBehaviors.AddIfMissing("DiscardingHistoryAndRegionLifetimeBehavior", typeof(PriorityRegionBehaviors.DiscardingHistoryAndRegionLifetimeBehavior));
                defaultRegionBehaviors.AddIfMissing("ActivationAwareRegionBehavior", typeof(PriorityRegionBehaviors.ActivationAwareRegionBehavior));
                // RegionManagerRegistrationBehavior adds regions declared on elements to the
                // attached region manager; without it InitializeRegions would leave the shell's
                // regions unregistered.
                defaultRegionBehaviors.AddIfMissing(Prism.Regions.Behaviors.RegionManagerRegistrationBehavior.BehaviorKey, typeof(Prism.Regions.Behaviors.RegionManagerRegistrationBehavior));
            }
            return defaultRegionBehaviors;
        }

        void IBootstrapper.Run()
        {
            // Prism's parameterless Run calls Run(true), which lands in the override above.
            base.Run();
        }
    }
}
