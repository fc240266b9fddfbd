/*
 * Sets up early infrastructure: access to native services, UI statistics and A/B event sending,
 * component status, feature flags, localization and theme. Many statistics pieces are stubs or
 * dummies registered as singletons, so the event pipeline can be resolved without working
 * counterparts. Run calls the base stage and then registers the product name provider; the
 * remaining overrides are hooks that add product registrations before or instead of the base step.
 */
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.UI.Core.CustomSkins;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.Ab;
using NorveVia.UI.Platform.Services.AbTesting;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Shared.Statistics.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using NorveVia.Platform.UI.Shell.Services.Stubs;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Kart.UI.Services.LocalizationManager;
using NorveVia.Kart.UI.Services;
using NorveVia.UI.Core.UiTheme;
using NorveVia.Kart.UI.Services.UiThemeManager;
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using FeatureFlagsEventsSubscription = NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFlagsEventsSubscription;

namespace NorveVia.Kart.UI.Bootstrapping
{
    /// <summary>
    /// Product-specific critical infrastructure stage.
    /// </summary>
    public sealed class SetupCriticalInfrastructureStage : SetupCriticalInfrastructureStageBase, ISetupCriticalInfrastructureStage, IInitializationStage
    {
        /// <summary>
        /// One tracer shared by all instances, under the "Bootstrapping" category.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get( "Bootstrapping" );

        protected override void Run( IUnityContainer container )
        {
            base.Run( container );

            // A single singleton class answers both the product name interface and the localized
            // product name interface through the two mappings that follow.
            container.RegisterType<ProductNameProvider>( LifetimeType.Singleton );
            container.MapInterface<IProductNameProvider, ProductNameProvider>();
            container.MapInterface<Kis.UI.Visuals.Interfaces.ILocalizedProductNameProvider, ProductNameProvider>();
        }

        protected override void RegisterInternal( IUnityContainer container )
        {
            // Traces the stage name on entry to this registration step.
            Tracer.TraceInformation( "SetupCriticalInfrastructureStage" );

            container.RegisterEkaService<IServiceManager>();

            container.RegisterEkaService<IUiStatistics>();

            container.RegisterType<IStructSerializer, StructSerializer>( LifetimeType.Singleton );

            // The deferred statistics service and sender have container-controlled lifetime; the
            // event controller is a stripped version with the default lifetime.
            container.RegisterType<DeferredService<IUiStatistics>>( LifetimeType.ContainerControlled );
            container.RegisterType<DeferredUiStatisticSender>( LifetimeType.ContainerControlled );
            container.RegisterType<IUiEventController, StrippedUiEventController>();

            container.RegisterType<IAbTestStatisticSender, AbTestStatisticSender>( LifetimeType.Singleton );

            container.RegisterType<IAbHoldersRegistry, AbHoldersRegistry>( LifetimeType.Singleton );

            container.RegisterType<IUiEventStatisticsController, UiEventStatisticsController>( LifetimeType.Singleton );

            container.RegisterType
            (
                typeof(IDefaultUiEventStatistics),
                typeof(DefaultUiEventStatistics),
                LifetimeType.Singleton
            );

            container.RegisterType<NorveVia.UI.Core.Shared.Statistics.UiEventStatistics.IUiEventSendModeProvider, NorveVia.UI.Core.Shared.Statistics.UiEventStatistics.UiEventSendModeProvider>( LifetimeType.Singleton );

            container.RegisterType<IUiEventSender, UiEventSender>( LifetimeType.Singleton );

            container.RegisterType<ITechnicalIdFactory, TechnicalIdFactory>( LifetimeType.Singleton );

            // The UiEventFactory type resolves to this product's event factory, and the
            // BaseUiEventFactory mapping below routes requests for the base factory through that
            // same registration.
            container.RegisterType<UiEventFactory, NorveVia.Kart.UI.Services.UiStatistics.KartUiEventFactory>( LifetimeType.Singleton );

            // Session ids come from a stub.
            container.RegisterType
            (
                typeof(ISessionIdLogic),
                typeof(SessionIdLogicStub),
                LifetimeType.Singleton
            );

            // Names UiEventFactory, so it has to come after the registration that binds it.
            container.MapInterface<BaseUiEventFactory, UiEventFactory>();

            // Statistics settings storage and window-close events use dummy implementations for
            // this product.
            container.RegisterType<IUiEventStatisticsSettingsStorage, NorveVia.Kart.UI.Services.UiStatistics.DummyUiEventStatisticsSettingsStorage>( LifetimeType.Singleton );

            // Feature usage control is registered as unavailable for this product.
            container.RegisterUnavailableInterface<IFeatureUsageControlFactory>();

            container.RegisterType<IIUiEventCloseWindowService, NorveVia.Kart.UI.Services.UiStatistics.DummyUiEventCloseWindowService>( LifetimeType.Singleton );

            // Component status and feature flags are each registered with their change-event
            // subscription.
            container.RegisterEkaService<IComponentStatusProvider>();

            container.RegisterEkaService<ComponentStatusChangeEventsSubscription>();

            container.RegisterEkaService<IProductFeatureProvider>();

            container.RegisterEkaService<IFeatureFlags>();

            container.RegisterEkaService<FeatureFlagsEventsSubscription>();
        }

        protected override void InitializeLocalizationManager
        (
            ShellStartupParameters loaderParameters,
            IUnityContainer container
        )
        {
            // The base step is not called and loaderParameters is unused; the product's
            // initializer is resolved and run instead.
            container.Resolve<KartLocalizationManagerInitializer>().Initialize();
        }

        protected override void InitializeLocalizationProperties
        (
            ShellStartupParameters loaderParameters,
            IUnityContainer container
        )
        {
            // Registered before the base call so the skin storage controller is already in the
            // container when the base step runs.
            container.RegisterType<ISkinStorageController, SkinStorageController>();
            base.InitializeLocalizationProperties( loaderParameters, container );
        }

        protected override void RegisterUiKitServices(IUnityContainer container)
        {
            // The theme provider is registered before the base UI kit registrations run.
            container.RegisterType<ICurrentUiThemeProvider, KartUiThemeManager>();
            base.RegisterUiKitServices(container);
        }
    }
}
