// Stand-in for Prism's bootstrapper base: written from this project's callers; the real library is not served here.
using System.Windows;
using CommonServiceLocator;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Regions;
using Prism.Regions.Behaviors;

namespace Prism
{
    /// <summary>
    /// Startup steps of an application with regions and modules. The derived bootstrappers, which
    /// own the container, run them in their own order and take over the ones they need. Default
    /// steps that need services take them from the application's service locator and do nothing
    /// while it is not set.
    /// </summary>
    public abstract class Bootstrapper
    {
        protected IModuleCatalog ModuleCatalog { get; set; }

        protected DependencyObject Shell { get; set; }

        public void Run()
        {
            Run(true);
        }

        /// <summary>
        /// The startup sequence: each derived bootstrapper of this project gives its own.
        /// </summary>
        public abstract void Run(bool runWithDefaultConfiguration);

        /// <summary>
        /// The application's own container for Prism, or null when the derived bootstrapper
        /// registers everything itself.
        /// </summary>
        protected virtual IContainerExtension CreateContainerExtension() => null;

        protected virtual IModuleCatalog CreateModuleCatalog() => new ModuleCatalog();

        protected virtual void ConfigureModuleCatalog()
        {
        }

        protected virtual void ConfigureServiceLocator()
        {
        }

        /// <summary>
        /// Maps ContentControl, Selector and ItemsControl to their adapters.
        /// </summary>
        protected virtual RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            if (!ServiceLocator.IsLocationProviderSet)
                return null;

            var regionAdapterMappings = ServiceLocator.Current.GetInstance<RegionAdapterMappings>();
            if (regionAdapterMappings != null)
            {
                regionAdapterMappings.RegisterMapping(typeof(System.Windows.Controls.Primitives.Selector), ServiceLocator.Current.GetInstance<SelectorRegionAdapter>());
                regionAdapterMappings.RegisterMapping(typeof(System.Windows.Controls.ItemsControl), ServiceLocator.Current.GetInstance<ItemsControlRegionAdapter>());
                regionAdapterMappings.RegisterMapping(typeof(System.Windows.Controls.ContentControl), ServiceLocator.Current.GetInstance<ContentControlRegionAdapter>());
            }

            return regionAdapterMappings;
        }

        /// <summary>
        /// Adds the standard behaviors under their keys, leaving keys already taken.
        /// </summary>
        protected virtual IRegionBehaviorFactory ConfigureDefaultRegionBehaviors()
        {
            if (!ServiceLocator.IsLocationProviderSet)
                return null;

            var defaultRegionBehaviorTypesDictionary = ServiceLocator.Current.GetInstance<IRegionBehaviorFactory>();
            if (defaultRegionBehaviorTypesDictionary != null)
            {
                defaultRegionBehaviorTypesDictionary.AddIfMissing(BindRegionContextToDependencyObjectBehavior.BehaviorKey, typeof(BindRegionContextToDependencyObjectBehavior));
                defaultRegionBehaviorTypesDictionary.AddIfMissing(RegionActiveAwareBehavior.BehaviorKey, typeof(RegionActiveAwareBehavior));
                defaultRegionBehaviorTypesDictionary.AddIfMissing(SyncRegionContextWithHostBehavior.BehaviorKey, typeof(SyncRegionContextWithHostBehavior));
                defaultRegionBehaviorTypesDictionary.AddIfMissing(RegionManagerRegistrationBehavior.BehaviorKey, typeof(RegionManagerRegistrationBehavior));
                defaultRegionBehaviorTypesDictionary.AddIfMissing(RegionMemberLifetimeBehavior.BehaviorKey, typeof(RegionMemberLifetimeBehavior));
                defaultRegionBehaviorTypesDictionary.AddIfMissing(ClearChildViewsRegionBehavior.BehaviorKey, typeof(ClearChildViewsRegionBehavior));
                defaultRegionBehaviorTypesDictionary.AddIfMissing(AutoPopulateRegionBehavior.BehaviorKey, typeof(AutoPopulateRegionBehavior));
            }

            return defaultRegionBehaviorTypesDictionary;
        }

        protected virtual void RegisterFrameworkExceptionTypes()
        {
        }

        protected abstract DependencyObject CreateShell();

        protected virtual void InitializeShell()
        {
        }

        /// <summary>
        /// Started by the derived bootstrapper that has modules.
        /// </summary>
        protected virtual void InitializeModules()
        {
        }
    }
}
