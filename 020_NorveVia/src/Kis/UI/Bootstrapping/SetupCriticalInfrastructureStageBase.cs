using System.Reflection;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Core.CustomSkins;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.UiKit.Services;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// The first startup stage of the products: applies the assemblies' modules, hands the container
    /// to <see cref="ServiceLocator"/>, registers the host's native services and the UI kit services, sets up localization from the
    /// startup parameters, then lets the product register the services every later stage needs.
    /// </summary>
    public abstract class SetupCriticalInfrastructureStageBase : BaseInitializationStage, ISetupCriticalInfrastructureStage
    {
        protected override void Run(IUnityContainer container)
        {
            InitializeModules(container);

            // Code that the container does not build looks services up through the locator.
            ServiceLocator.SetContainer(container);

            var loaderParameters = container.Resolve<ShellStartupParameters>();
            // The host's native services, which every later registration of a native service
            // resolves through.
            loaderParameters.RegisterNativeServicesAction(container);
            RegisterUiKitServices(container);
            InitializeLocalizationProperties(loaderParameters, container);
            InitializeLocalizationManager(loaderParameters, container);
            RegisterInternal(container);
        }

        protected void InitializeModules(IUnityContainer container) => InitializeModules(container, GetType().Assembly);

        /// <summary>
        /// Applies the modules of the loaded assemblies, and of each assembly as it loads, through the
        /// module loader. The assemblies that the product's assembly references are loaded here, so their
        /// modules are applied before the product's own registrations, which win where both register one key.
        /// </summary>
        public static void InitializeModules(IUnityContainer container, Assembly productAssembly)
        {
            ModuleLoader.Initialize(container, ModuleParams.Default);
            foreach (AssemblyName reference in productAssembly.GetReferencedAssemblies())
            {
                Assembly.Load(reference);
            }
        }

        /// <summary>
        /// Registers the services of the UI kit that the container does not hold yet; products
        /// register what the kit resolves (such as the theme provider) before calling the base.
        /// </summary>
        protected virtual void RegisterUiKitServices(IUnityContainer container)
        {
            UnityContainerBuilder.BuildUiKitServices(container);
        }

        /// <summary>
        /// Every property is set before the localization manager is initialized; the custom skin
        /// path comes from the product's skin storage controller.
        /// </summary>
        protected virtual void InitializeLocalizationProperties(ShellStartupParameters loaderParameters, IUnityContainer container)
        {
            LocalizationPropertiesManager.RootUri = LongPath.Combine(loaderParameters.SkinPath, "resources");
            LocalizationPropertiesManager.Culture = loaderParameters.Culture;
            LocalizationPropertiesManager.CustomRootUri = container.Resolve<ISkinStorageController>().GetCustomSkinPath();
        }

        protected virtual void InitializeLocalizationManager(ShellStartupParameters loaderParameters, IUnityContainer container)
        {
            container.Resolve<CoreLocalizationManagerInitializer>().Initialize();
        }

        protected abstract void RegisterInternal(IUnityContainer container);
    }
}
