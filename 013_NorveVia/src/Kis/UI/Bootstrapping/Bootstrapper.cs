/*
 * Starts the shell by registering the startup parameters, tracing services and every
 * initialization stage in the Unity container carried by those parameters, then running the
 * stages. In autotest mode three stages are resolved and run directly, one after another, and no
 * stage graph is built. Otherwise the stages are chained into a dependency graph on the stage
 * configuration. The graph starts with infrastructure setup and WPF app start and ends with UI
 * warm-up. After the graph is started, the calling thread blocks until the WPF app initialization
 * stage completes.
 */
using System;
using NorveVia.Kis.UI.Bootstrapping.MainWindowRegistrationStage;
using NorveVia.Kis.UI.Bootstrapping.PreloadOptimizationStage;
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.Platform.UI.Shell.Performance;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public sealed class Bootstrapper : IBootstrapper
    {
      public void Run(ShellStartupParameters shellStartupParameters)
      {
        
        #region Guards & Parameters
        if (shellStartupParameters == null)
        {
          // A null argument is rejected before the container, which comes from these parameters,
          // is touched.
          throw new ArgumentNullException("shellStartupParameters");
        }
        IUnityContainer container = shellStartupParameters.UnityContainer;
        // Registering the parameters themselves lets any stage resolve them later, for example to
        // read IsAutotestMode.
        container.RegisterInstance(shellStartupParameters);
        #endregion Guards & Parameters
        
        
        // The tracer and the ETW publisher are singletons registered before any stage, so all
        // stages share one instance of each.
        container.RegisterType<IEarlyTracer, EarlyTracer>(LifetimeType.Singleton);
        container.RegisterType<UIEtwPublisher>(LifetimeType.Singleton);
        
        #region Setup Configuration Stages
        container.RegisterType<IInitializationStagesConfiguration, InitializationStagesConfiguration>();
        // This one configuration instance collects every stage registration below and is later run
        // as a whole.
        var stagesConfiguration = container.Resolve<IInitializationStagesConfiguration>();

        // Optimization must be registered at first place of stages' configuration
        container.RegisterType<BasePreloadOptimizationStage, KisPreloadOptimizationStage>(LifetimeType.Singleton);
        stagesConfiguration.RegisterStage<BasePreloadOptimizationStage>();

        container.RegisterType<ISetupCriticalInfrastructureStage, KisSetupCriticalInfrastructureStage>(LifetimeType.Singleton);

        // Setups
        container.RegisterType<IMainWindowServicesInitializationStage, KisMainWindowServicesInitializationStage>(LifetimeType.Singleton);

        container.RegisterType<MainWindowRegistrationStageBase, KisMainWindowRegistrationStage>(LifetimeType.Singleton);
        #endregion Setup Configuration Stages

        if (shellStartupParameters.IsAutotestMode)
        {
          // The order is fixed: infrastructure first, then main window registration, then main
          // window services. The registration stage is cast to IInitializationStage to reach its
          // Run.
          container.Resolve<ISetupCriticalInfrastructureStage>().Run(container);
          ((IInitializationStage)container.Resolve<MainWindowRegistrationStageBase>()).Run(container);
          container.Resolve<IMainWindowServicesInitializationStage>().Run(container);

          // Without a concrete type, FinalizationActionsStageBase is registered as itself in
          // autotest mode; none of these registrations is run here.
          container.RegisterType<FinalizationActionsStageBase>(LifetimeType.Singleton);
        }
        else
        {
          container.RegisterType<WpfAppInitializationStageBase, WpfAppInitializationStage>(LifetimeType.Singleton);
          container.RegisterType<IMainWindowCreationNotifier, MainWindowInitializationStage>(LifetimeType.Singleton);
          container.RegisterType<ShowStartupWindowStage>(LifetimeType.Singleton);
          container.RegisterType<LoadModulesStage>(LifetimeType.Singleton);
          container.RegisterType<FinalizationActionsStageBase, FinalizationActionsStage>(LifetimeType.Singleton);
          container.RegisterType<WarmupUiStage>(LifetimeType.Singleton);

          // Infrastructure setup, WPF app start and main window registration are chained one after
          // another.
          var mainWindowRegistered = stagesConfiguration.RegisterStage<ISetupCriticalInfrastructureStage>()
                                                        .ContinueWith<WpfAppInitializationStageBase>()
                                                        .ContinueWith<MainWindowRegistrationStageBase>();
          // Main window initialization and main window services are both chained after
          // registration.
          var mainWindowInitialized = mainWindowRegistered.ContinueWith<MainWindowInitializationStage>();
          var mainWindowServicesInitialized = mainWindowRegistered.ContinueWith<IMainWindowServicesInitializationStage>();
          // The wait stage joins the two branches, so the startup window is shown only after both
          // have finished.
          var startupWindowShown = stagesConfiguration.RegisterWaitStage(
                                                        mainWindowInitialized, 
                                                        mainWindowServicesInitialized)
                                                      .ContinueWith<ShowStartupWindowStage>();

          // Module loading depends only on the services branch, and finalization follows it.
          var modulesLoaded = mainWindowServicesInitialized.ContinueWith<LoadModulesStage>();
          modulesLoaded.ContinueWith<FinalizationActionsStageBase>();

          // UI warm-up waits for both the startup window and module loading.
          stagesConfiguration.RegisterWaitStage(
                               startupWindowShown, 
                               modulesLoaded)
                             .ContinueWith<WarmupUiStage>();

          stagesConfiguration.Run();

          // Run only starts the graph, and this call blocks until the WPF app initialization stage
          // has completed.
          container.Resolve<WpfAppInitializationStage>().WaitCompletion();
        }
      }   
    }
}
