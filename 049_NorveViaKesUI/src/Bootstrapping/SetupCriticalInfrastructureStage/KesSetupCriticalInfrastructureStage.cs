using NorveVia.Kis.UI.Common;
using NorveVia.Kes.UI.Common;
using NorveVia.Kes.UI.Services;
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.Platform.UI.Shell.Services.Stubs;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.Ab;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using NorveVia.UI.Core;
using NorveVia.UI.Core.CustomSkins;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Shared.Statistics.UiEventStatistics;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.AbTesting;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using FeatureFlagsEventsSubscription = NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFlagsEventsSubscription;

namespace NorveVia.Kes.UI.Bootstrapping.SetupCriticalInfrastructureStage
{
    /// <summary>
    /// First startup stage of KES: after the shared localization setup it registers the product
    /// name provider, and before it the services every later stage needs (service manager,
    /// statistics, component status and feature flags).
    /// </summary>
    public sealed class KesSetupCriticalInfrastructureStage : SetupCriticalInfrastructureStageBase, ISetupCriticalInfrastructureStage
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Bootstrapping");

        protected override void Run(IUnityContainer container)
        {
            base.Run(container);

            container.RegisterType<KesProductNameProvider>(LifetimeType.Singleton);
            container.MapInterface<IProductNameProvider, KesProductNameProvider>();
            container.MapInterface<Kis.UI.Visuals.Interfaces.ILocalizedProductNameProvider, KesProductNameProvider>();
        }

        protected override void RegisterInternal(IUnityContainer container)
        {
            Tracer.TraceInformation("KesSetupCriticalInfrastructureStage");

            container.RegisterEkaService<IServiceManager>();

            container.RegisterEkaService<IUiStatistics>();
            container.RegisterType<IStructSerializer, StructSerializer>(LifetimeType.Singleton);
            container.RegisterType<DeferredService<IUiStatistics>>(LifetimeType.ContainerControlled);
            container.RegisterType<DeferredUiStatisticSender>(LifetimeType.ContainerControlled);
            container.RegisterType<IUiEventController, StrippedUiEventController>();
            container.RegisterType<IAbTestStatisticSender, AbTestStatisticSender>(LifetimeType.Singleton);
            container.RegisterType<IAbHoldersRegistry, AbHoldersRegistry>(LifetimeType.Singleton);
            container.RegisterType<IUiEventStatisticsController, UiEventStatisticsController>(LifetimeType.Singleton);
            container.RegisterType<IDefaultUiEventStatistics, DefaultUiEventStatistics>(LifetimeType.Singleton);
            container.RegisterType<IUiEventSendModeProvider, UiEventSendModeProvider>(LifetimeType.Singleton);
            container.RegisterType<IUiEventSender, UiEventSender>(LifetimeType.Singleton);
            // The close-window statistics that the main window container takes.
            container.RegisterType<IIUiEventCloseWindowService, UiEventCloseWindowService>(LifetimeType.Singleton);
            container.RegisterType<ITechnicalIdFactory, TechnicalIdFactory>(LifetimeType.Singleton);
            // KES screens take the platform factory by its own type, so both names serve it.
            container.RegisterType<KisUiEventFactory>(LifetimeType.Singleton);
            container.MapInterface<UiEventFactory, KisUiEventFactory>();
            container.MapInterface<BaseUiEventFactory, KisUiEventFactory>();
            container.RegisterType<ISessionIdLogic, SessionIdLogicStub>(LifetimeType.Singleton);
            // The statistics settings storage takes the updatable statistics config and its events,
            // native services as the platform's setup stage registers them.
            container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IUiStatUpdatableConfig>();
            container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IUiStatUpdatableConfigEvents>();
            container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.UiStatUpdatableConfigEventsSubscription>();
            container.RegisterType<IUiEventStatisticsSettingsStorage, UiEventStatisticsSettingsStorage>(LifetimeType.Singleton);
            container.RegisterUnavailableInterface<IFeatureUsageControlFactory>();

            container.RegisterEkaService<IComponentStatusProvider>();
            container.RegisterEkaService<ComponentStatusChangeEventsSubscription>();
            container.RegisterEkaService<IProductFeatureProvider>();
            container.RegisterEkaService<IFeatureFlags>();
            container.RegisterEkaService<FeatureFlagsEventsSubscription>();
        }

        protected override void InitializeLocalizationProperties(ShellStartupParameters loaderParameters, IUnityContainer container)
        {
            // KES has no custom skins; the controller must be registered before the base reads it.
            container.RegisterType<ISkinStorageController, KesSkinStorageController>();
            base.InitializeLocalizationProperties(loaderParameters, container);
        }
    }
}
