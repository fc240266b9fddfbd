/*
 * Bootstraps Prism regions on a supplied container. Run fills the container with region adapters,
 * behaviors and navigation services, then runs the Prism configuration steps for the service
 * locator, adapter mappings, default behaviors, exception types and external modules. It then
 * creates the shell, attaches the region manager to it and only then initializes the shell.
 */
using JetBrains.Annotations;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Bootstrapping;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using Prism;
using Prism.Logging;
using Prism.Regions;
using Prism.Regions.Behaviors;

namespace NorveVia.UI.Core.Bootstrapping
{
    /// <summary>
    /// Bootstrapper base implementation.
    /// </summary>
    public abstract class PrismBootstrapperBase : Bootstrapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrismBootstrapperBase"/> class.
        /// </summary>
        /// <param name="container">
        /// The container to use to resolve services.
        /// </param>
        protected PrismBootstrapperBase([NotNull] IUnityContainer container)
        {
            Container = container.EnsureArgumentIsNotNull(nameof(container));
        }

        /// <summary>Gets the container.</summary>
        public IUnityContainer Container { get; }

        /// <inheritdoc />
        public override void Run(bool runWithDefaultConfiguration)
        {
            // Runs first so the types registered in ConfigureContainer are in place before the
            // configuration steps and InitializeRegions resolve anything.
            ConfigureContainer();

            ConfigureServiceLocator();
            ConfigureRegionAdapterMappings();
            ConfigureDefaultRegionBehaviors();
            RegisterFrameworkExceptionTypes();

            RegisterExternalModules();

            // The shell must exist before InitializeRegions attaches the region manager to it, and
            // its regions are set up before InitializeShell runs.
            Shell = CreateShell();

            InitializeRegions();
            InitializeShell();
        }

        /// <summary>
        /// Allows registration of additional modules.
        /// </summary>
        protected virtual void RegisterExternalModules()
        {
            // intentionally left blanc
        }

        /// <summary>
        /// Registers a set of sensible defaults types in the container.
        /// </summary>
        protected virtual void ConfigureContainer()
        {
            // Adapters and behaviors get plain registrations. The shared region services below use
            // LifetimeType.Singleton, while journal entries and the navigation service use
            // LifetimeType.Transient.
            this.Container.RegisterType<SelectorRegionAdapter>();
            this.Container.RegisterType<ItemsControlRegionAdapter>();
            this.Container.RegisterType<ContentControlRegionAdapter>();

            this.Container.RegisterType<DelayedRegionCreationBehavior>();
            this.Container.RegisterType<AutoPopulateRegionBehavior>();
            this.Container.RegisterType<BindRegionContextToDependencyObjectBehavior>();
            this.Container.RegisterType<RegionActiveAwareBehavior>();
            this.Container.RegisterType<SyncRegionContextWithHostBehavior>();
            this.Container.RegisterType<RegionManagerRegistrationBehavior>();
            this.Container.RegisterType<RegionMemberLifetimeBehavior>();
            this.Container.RegisterType<ClearChildViewsRegionBehavior>();

            this.Container.RegisterSingleton<ViewsActivationStateController>();
            this.Container.MapInterface<ViewsActivationStateControllerBase, ViewsActivationStateController>();

            // Named in full because both imported namespaces, Prism.Regions and
            // NorveVia.UI.Common.Navigation, contain a RegionNavigationJournal; this maps the
            // interface to the NorveVia one.
            this.Container.RegisterType<IRegionNavigationJournal, NorveVia.UI.Common.Navigation.RegionNavigationJournal>();
            this.Container.RegisterType<RegionAdapterMappings>(LifetimeType.Singleton);
            this.Container.RegisterType<IRegionManager, RegionManager>(LifetimeType.Singleton);
            this.Container.RegisterType<IRegionViewRegistry, RegionViewRegistry>(LifetimeType.Singleton);
            this.Container.RegisterType<IRegionBehaviorFactory, RegionBehaviorFactory>(LifetimeType.Singleton);
            this.Container.RegisterType<IRegionNavigationJournalEntry, RegionNavigationJournalEntry>(LifetimeType.Transient);
            this.Container.RegisterType<IRegionNavigationService, RegionNavigationService>(LifetimeType.Transient);
        }

        private void InitializeRegions()
        {
            // Attaching the singleton IRegionManager to the shell and then calling UpdateRegions
            // creates the regions declared in the shell now rather than on a later update.
            RegionManager.SetRegionManager(this.Shell, this.Container.Resolve<IRegionManager>());
            RegionManager.UpdateRegions();
        }
    }
}
