/*
 * Runs a Prism application on a Unity container supplied by the caller instead of one Prism
 * builds. Run follows a fixed order: module catalog, container registrations, service locators,
 * region adapters and behaviors, shell creation with its region manager, then shell and module
 * initialization. ConfigureContainer registers the application's navigation, drive and registry
 * services, and adds Prism's standard services only where nothing is registered yet, so
 * registrations already in the supplied container are kept. Later steps resolve what earlier steps
 * registered, which is why the order in Run matters.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;

namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
  public abstract class BaseUnityBootstrapper : Prism.Bootstrapper, IBootstrapper
  {
    protected BaseUnityBootstrapper(IUnityContainer container) : base()
    {
      Guard.ArgumentIsNotNull(container, null, nameof(container));

      this.Container = container;
    }

    public IUnityContainer Container { get; }

    public override void Run(bool runWithDefaultConfiguration)
    {
      // The catalog must exist before ConfigureContainer, which registers this same instance in
      // the container.
      this.ModuleCatalog = this.CreateModuleCatalog();

      this.ConfigureModuleCatalog();

      this.ConfigureContainer();
      // Must follow ConfigureContainer, because the locator provider resolves the IServiceLocator
      // registered there.
      this.ConfigureServiceLocator();
      this.ConfigureRegionAdapterMappings();
      this.ConfigureDefaultRegionBehaviors();
      this.RegisterFrameworkExceptionTypes();

      this.Shell = this.CreateShell();
      // The shell gets the container's region manager, and UpdateRegions creates the regions
      // declared on it before any module is initialized.
      RegionManager.SetRegionManager(this.Shell, Container.Resolve<IRegionManager>());
      RegionManager.UpdateRegions();

      this.InitializeShell();
      this.InitializeModules();
    }

    /// <summary>
    /// No Prism container extension is built here; the container always comes from the constructor,
    /// and ConfigureContainer registers an IContainerExtension if none exists.
    /// </summary>
    protected override IContainerExtension CreateContainerExtension() => null;

    protected override void ConfigureServiceLocator()
    {
      // The provider lambda runs on each lookup and resolves the locator instance registered in
      // ConfigureContainer.
      CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => this.Container.Resolve<CommonServiceLocator.IServiceLocator>());

      ServiceLocator.SetContainer(this.Container);
    }

    protected override void InitializeModules()
    {
      // Resolves the module manager, a singleton unless registered earlier, and runs it.
      IModuleManager manager = this.Container.Resolve<IModuleManager>();
      manager.Run();
    }

    protected override IRegionBehaviorFactory ConfigureDefaultRegionBehaviors()
    {
      IRegionBehaviorFactory behaviors = this.Container.Resolve<IRegionBehaviorFactory>();
      if (behaviors != null)
      {
        // These are added before base runs. AddIfMissing keeps the first type for a key, so the
        // discarding behavior claims the RegionMemberLifetimeBehavior key in place of Prism's
        // default.
        behaviors.AddIfMissing("RegionMemberLifetimeBehavior",
                               typeof(global::NorveVia.Pure.RestoreTool.Common.Navigation.DiscardingRegionMemberLifetimeBehavior));
        behaviors.AddIfMissing("DiscardingHistoryAndRegionLifetimeBehavior",
                               typeof(global::NorveVia.Pure.RestoreTool.Common.Navigation.DiscardingHistoryAndRegionLifetimeBehavior));
        behaviors.AddIfMissing("ActivationAwareRegionBehavior",
                               typeof(global::NorveVia.Pure.RestoreTool.Common.Navigation.ActivationAwareRegionBehavior));
      }

      return base.ConfigureDefaultRegionBehaviors();
    }

    protected virtual void ConfigureContainer()
    {
      this.Container.RegisterInstance<CommonServiceLocator.IServiceLocator>(new global::NorveVia.Pure.RestoreTool.Common.Prism.RapidUnityContainerServiceLocator(this.Container));
      this.Container.RegisterInstance<IModuleCatalog>(this.ModuleCatalog);

      this.Container.RegisterType<IRegionNavigationJournal, global::NorveVia.UI.Common.Navigation.RegionNavigationJournal>();
      this.Container.RegisterType<IRegionNavigationContentLoader, global::NorveVia.Pure.RestoreTool.Common.Navigation.RegionNavigationContentLoader>(LifetimeType.Singleton);

      this.Container.RegisterType<global::NorveVia.UI.Core.Navigation.ViewsActivationStateRegistry>(LifetimeType.Singleton);
      this.Container.RegisterType<global::NorveVia.Pure.RestoreTool.Common.Navigation.ViewsActivationStateController>(LifetimeType.Singleton);
      this.Container.MapInterface<global::NorveVia.UI.Core.Navigation.ViewsActivationStateControllerBase, global::NorveVia.Pure.RestoreTool.Common.Navigation.ViewsActivationStateController>();
      this.Container.RegisterType<global::NorveVia.UI.Common.Navigation.WindowStateToViewActivationStateBinder>(LifetimeType.Singleton);

      this.Container.RegisterType<global::NorveVia.UI.Framework.Storage.IRegistry, global::NorveVia.UI.Framework.Storage.WinRegistry>(LifetimeType.Singleton);
      this.Container.RegisterType<global::NorveVia.Pure.RestoreTool.Common.Drives.IDrivesInfoProvider, global::NorveVia.Pure.RestoreTool.Common.Drives.DrivesInfoProvider>(LifetimeType.Singleton);

      // From here on, a registration is skipped when its type is already registered.
      this.RegisterTypeIfMissing(typeof(IContainerExtension), typeof(global::NorveVia.Platform.UI.IoC.ContainerExtension), true);

      this.RegisterTypeIfMissing(typeof(IModuleInitializer), typeof(ModuleInitializer), true);
      this.RegisterTypeIfMissing(typeof(IModuleManager), typeof(ModuleManager), true);
      this.RegisterTypeIfMissing(typeof(RegionAdapterMappings), typeof(RegionAdapterMappings), true);
      this.RegisterTypeIfMissing(typeof(IRegionManager), typeof(RegionManager), true);
      this.RegisterTypeIfMissing(typeof(IEventAggregator), typeof(EventAggregator), true);
      this.RegisterTypeIfMissing(typeof(IRegionViewRegistry), typeof(RegionViewRegistry), true);
      this.RegisterTypeIfMissing(typeof(IRegionBehaviorFactory), typeof(RegionBehaviorFactory), true);
      // Journal entries and navigation services are transient, so each resolution gets a new
      // object.
      this.RegisterTypeIfMissing(typeof(IRegionNavigationJournalEntry), typeof(RegionNavigationJournalEntry), false);
      this.RegisterTypeIfMissing(typeof(IRegionNavigationService), typeof(RegionNavigationService), false);
    }

    /// <summary>
    /// Leaves any existing registration of fromType untouched. For example, if IEventAggregator is
    /// already registered, EventAggregator is never mapped.
    /// </summary>
    private void RegisterTypeIfMissing(Type fromType, Type toType, bool registerAsSingleton)
    {
      if (this.Container.IsTypeRegistered(fromType))
      {
        return;
      }

      if (registerAsSingleton)
      {
        this.Container.RegisterType(fromType, toType, LifetimeType.Singleton);
      }
      else
      {
        this.Container.RegisterType(fromType, toType, LifetimeType.Transient);
      }
    }

    void IBootstrapper.Run() => base.Run();
  }
}
