/*
 * Sets up the core services this product needs during the critical-infrastructure startup stage,
 * by overriding hooks of the base stage. InitializeLocalizationProperties registers skin and icon
 * services and then passes their values to the static LocalizationPropertiesManager, unless the
 * app runs in autotest mode. InitializeLocalizationManager hands its work to
 * KisLocalizationManagerInitializer. RegisterInternal registers native-backed services, the
 * statistics stack and an optional custom UI module found next to the running assembly. When the
 * culture changes, the language is reloaded asynchronously on the UI thread.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Threading;
using NorveVia.Kis.UI.Bootstrapping.SetupCriticalInfrastructureStage;
using NorveVia.Kis.UI.OfferPrices.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.AbTest;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.Ab;
using NorveVia.UI.Core;
using NorveVia.UI.Core.CustomSkins;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.OfferPrices.Services;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Shared.Statistics.UiEventStatistics;
using NorveVia.UI.Core.Visuals.Statistic;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Bootstrapping;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.AbTesting;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public class KisSetupCriticalInfrastructureStage : SetupCriticalInfrastructureStageBase, ISetupCriticalInfrastructureStage
    {
        /// <summary>
        /// File name of the optional customization assembly, looked up in the directory of the
        /// executing assembly.
        /// </summary>
        public const string CustomUiName = "evvivo.kis.ui.customui.dll";
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Bootstrapping");

        /// <summary>
        /// The container registrations happen before the base call and the resolutions after it, so
        /// the skin types are registered before the base logic runs and their values are read only
        /// once it has finished.
        /// </summary>
        protected override void InitializeLocalizationProperties(ShellStartupParameters loaderParameters, IUnityContainer container)
        {
            // Autotest mode skips both skin blocks. The base call still runs in every mode.
            if (!loaderParameters.IsAutotestMode)
            {
                container.RegisterEkaService<ISkinStorage>();
                container.RegisterType<CustomIconService>(LifetimeType.Transient);
                container.RegisterType<UiSkinStorage>(LifetimeType.ContainerControlled);
            }

            base.InitializeLocalizationProperties(loaderParameters, container);

            if (!loaderParameters.IsAutotestMode)
            {
                // The same UiSkinStorage instance serves every later resolve, because it was
                // registered as ContainerControlled.
                LocalizationPropertiesManager.CustomSkinsSwitch = container.Resolve<UiSkinStorage>();
                LocalizationPropertiesManager.CustomRootUri = container.Resolve<ISkinStorageController>().GetCustomSkinPath();
                LocalizationPropertiesManager.CustomIconSuffix = container.Resolve<CustomIconService>().CustomIconSuffix;
                LocalizationPropertiesManager.IsSubscriptionTerm = loaderParameters.ProductType.IsSubscriptionTerm();
                // Each non-autotest call adds another subscription. The handler is static, so the
                // subscription keeps no stage instance alive.
                LocalizationPropertiesManager.OnCultureChanged += OnResourcesInvalidationRequested;
            }
        }

        /// <summary>
        /// Replaces the base behaviour with no base call. The initializer is resolved from the
        /// container so that its dependencies are injected.
        /// </summary>
        protected override void InitializeLocalizationManager(ShellStartupParameters loaderParameters, IUnityContainer container)
        {
            container.Resolve<KisLocalizationManagerInitializer>().Initialize();
        }

        protected override void RegisterInternal(IUnityContainer container)
        {
            container.RegisterLocalEkaService<IServiceManager>();
            // Open generic mapping, so ITracer<Foo> resolves to a new Tracer<Foo> on every
            // request.
            container.RegisterType(typeof(NorveVia.UI.Core.Log.ITracer<>), typeof(NorveVia.UI.Core.Log.Tracer<>), LifetimeType.Transient);

            // The customization module registers before the rest of this method. Its failures are
            // caught inside, so they cannot stop the registrations below.
            InitCustomization(container);
            container.RegisterEkaOptionalService<IDriverBlockingsLog>(() => true);
            container.RegisterEkaService<ILicensingFacade>();
            container.RegisterEkaService<IPasswordHandler>();
            RegisterStatisticsServices(container);
            container.RegisterEkaService<IComponentStatusProvider>();
            container.RegisterEkaService<ComponentStatusChangeEventsSubscription>();
            container.RegisterEkaService<IProductNameInfoProvider>();
            container.RegisterEkaService<IProductNameByTierProvider>();
            container.RegisterEkaService<ProductNameEventsSubscription>();
            container.RegisterEkaService<IAcquisitionOfferProvider>();
            container.RegisterEkaService<IProductCatalogProvider>();
            container.RegisterType<OfferPricesProvider>(LifetimeType.Transient);
            container.RegisterType<ProductCatalogProvider>(LifetimeType.Transient);
        }

        /// <summary>
        /// Registers the UI statistics stack. Types marked ContainerControlled share one instance
        /// per container, and Transient ones are created on each resolve.
        /// </summary>
        private void RegisterStatisticsServices(IUnityContainer container)
        {
            container.RegisterEkaService<IUiStatistics>();
            container.RegisterType<IStructSerializer, StructSerializer>(LifetimeType.Transient);
            container.RegisterType<DeferredService<IUiStatistics>>(LifetimeType.ContainerControlled);
            container.RegisterType<DeferredUiStatisticSender>(LifetimeType.ContainerControlled);
            container.RegisterEkaService<IUiStatUpdatableConfig>();
            container.RegisterEkaService<IUiStatUpdatableConfigEvents>();
            container.RegisterEkaService<UiStatUpdatableConfigEventsSubscription>();
            container.RegisterType<IUiEventStatisticsSettingsStorage, UiEventStatisticsSettingsStorage>(LifetimeType.Transient);
            container.RegisterType<IUiEventStatisticsController, UiEventStatisticsController>(LifetimeType.Transient);
            container.RegisterType<IDefaultUiEventStatistics, DefaultUiEventStatistics>(LifetimeType.Transient);
            container.RegisterType<ITechnicalIdFactory, TechnicalIdFactory>(LifetimeType.Transient);
            // Requests for BaseUiEventFactory are mapped to UiEventFactory, which in turn is
            // registered as KisUiEventFactory.
            container.RegisterType<UiEventFactory, KisUiEventFactory>(LifetimeType.Transient);
            container.MapInterface<BaseUiEventFactory, UiEventFactory>();
            container.RegisterType<IUiEventSendModeProvider, UiEventSendModeProvider>(LifetimeType.Transient);
            container.RegisterType<IUiEventSender, UiEventSender>(LifetimeType.Transient);
            container.RegisterType<IAbTestStatisticSender, AbTestStatisticSender>(LifetimeType.Transient);
            container.RegisterType<IAbHoldersRegistry, AbHoldersRegistry>(LifetimeType.Transient);
            container.RegisterType<IIUiEventCloseWindowService, UiEventCloseWindowService>(LifetimeType.Transient);
            container.RegisterEkaService<IABTest>();
            container.RegisterEkaService<ABTestEventsSubscription>();

            container.RegisterType<DependencyObjectInfoProvider>(LifetimeType.Transient);
            container.RegisterEkaOptionalService<IFeatureUsageControlFactory>(() => true);

            container.RegisterType<FeatureUsageStatisticsController>(LifetimeType.ContainerControlled);
            container.RegisterType<UIStatisticsHandler, KisUIStatisticsHandler>(LifetimeType.Transient);

            // No lifetime is given here, so the registration uses the extension's default.
            container.RegisterType<IUiEventController, PlatformUiEventController>();
        }

        /// <summary>
        /// Loads the first concrete BaseModule subclass from CustomUiName, if that file exists, and
        /// calls its Register.
        /// </summary>
        private void InitCustomization(IUnityContainer container)
        {
            try
            {
                // The executing assembly's location gives the directory to search. For example, a
                // running assembly at C:\App\x.dll leads to C:\App\evvivo.kis.ui.customui.dll.
                FileVersionInfo executingInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                string iImportInterfaceAssemblyPath = LongPath.GetParentPath(executingInfo.FileName);
                string customUiAssemblyName = LongPath.Combine(iImportInterfaceAssemblyPath, CustomUiName);
                // A missing assembly is the normal case and returns without tracing anything.
                if (!LongPathFile.Exists(customUiAssemblyName))
                {
                    return;
                }

                Tracer.TraceInformation($"Found customization: {customUiAssemblyName}");

                // GetExportedTypes returns only public types. If several qualify, only the first
                // in that sequence is used.
                Type moduleType = (from t in Assembly.LoadFile(customUiAssemblyName).GetExportedTypes()
                                   where typeof(BaseModule).IsAssignableFrom(t) && typeof(BaseModule) != t && !t.IsAbstract
                                   select t).FirstOrDefault<Type>();
                if (moduleType == null)
                {
                    return;
                }

                // The module is resolved through the container so its constructor dependencies are
                // injected. If the cast gives null, Register is skipped.
                Tracer.TraceInformation($"Load customization: {customUiAssemblyName}");
                (container.Resolve(moduleType) as BaseModule)?.Register();
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad image, a missing dependency or a resolve error, is
                // traced and suppressed, so startup continues without the customization.
                ex.TraceExceptionSuppressed($"Cannot load custom ui");
            }
        }

        private static void OnResourcesInvalidationRequested()
        {
            Action dataUpdateAction = LanguageUpdater.ReloadLanguage;
            // The empty nullable arguments set no priority, delay or cancellation token for the
            // reload.
            Executers.InUiAsync(dataUpdateAction, new DispatcherPriority?(), new TimeSpan?(), new CancellationToken?());
        }
    }
}
