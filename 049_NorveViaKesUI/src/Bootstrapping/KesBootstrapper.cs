/*
 * Prepares shell startup by putting the startup parameters, tracing helpers and the Kes
 * implementations of the initialization stages into the Unity container. It then either runs a
 * short fixed sequence or wires and runs a graph of stages. In autotest mode three stages run
 * directly on the calling thread in a set order: critical infrastructure, main window
 * registration, main window services. Otherwise stages are chained with ContinueWith and joined
 * with RegisterWaitStage. The configuration is then run, and the method blocks until the WPF
 * application stage completes. Each type must be registered before the Resolve or RegisterStage
 * call that needs it.
 */
namespace NorveVia.Kes.UI.Bootstrapping
{
    using NorveVia.Platform.UI.Shell.Bootstrapping;
    using NorveVia.Platform.UI.Shell.Performance;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Lifetime;

    using NorveVia.Kis.UI;
    using NorveVia.Kis.UI.Bootstrapping;
    using NorveVia.Kis.UI.Bootstrapping;
    using NorveVia.Kis.UI.Bootstrapping.MainWindowRegistrationStage;
    using NorveVia.UI.Platform.Services.Statistics;

    public sealed class KesBootstrapper : IBootstrapper
    {
        public void Run(NorveVia.Kis.UI.ShellStartupParameters shellStartupParameters)
        {
            // Checked first because every later step reads the container from these parameters.
            if (shellStartupParameters == null)
            {
                throw new System.ArgumentNullException(nameof(shellStartupParameters));
            }

            IUnityContainer unityContainer = shellStartupParameters.UnityContainer;
            // Registered as an instance so that stages resolved later receive this same parameters
            // object.
            unityContainer.RegisterInstance<NorveVia.Kis.UI.ShellStartupParameters>(shellStartupParameters);
            unityContainer.RegisterType<IEarlyTracer, EarlyTracer>(LifetimeType.Transient);
            unityContainer.RegisterType<UIEtwPublisher>(LifetimeType.Transient);

            // отличие от платформы
            unityContainer.RegisterType<IInitializationStagesConfiguration, InitializationStagesConfiguration>();
            // Resolved right away because the preload stage, and outside autotest mode the whole
            // stage graph, are registered on this configuration object.
            var initializationStagesConfiguration = unityContainer.Resolve<IInitializationStagesConfiguration>();
            unityContainer.RegisterType<BasePreloadOptimizationStage, NorveVia.Kes.UI.Bootstrapping.PreloadOptimizationStage.KesPreloadOptimizationStage>(LifetimeType.Transient);
            // The preload optimization stage is registered in both modes, but in autotest mode Run
            // is never called on the configuration here.
            initializationStagesConfiguration.RegisterStage<BasePreloadOptimizationStage>();
            unityContainer.RegisterType<ISetupCriticalInfrastructureStage, SetupCriticalInfrastructureStage.KesSetupCriticalInfrastructureStage>(LifetimeType.Transient);
            unityContainer.RegisterType<IMainWindowServicesInitializationStage, MainWindowServiceInitializationStage.KesMainWindowServicesInitializationStage>(LifetimeType.Transient);
            unityContainer.RegisterType<MainWindowRegistrationStageBase, MainWindowRegistrationStage.KesMainWindowRegistrationStage>(LifetimeType.Transient);

            // Autotest mode leaves out WPF app initialization, the startup window, module loading
            // and warmup. It runs only the remaining three stages, in a fixed order, each
            // receiving the container.
            if (shellStartupParameters.IsAutotestMode)
            {
                unityContainer.Resolve<ISetupCriticalInfrastructureStage>().Run(unityContainer);
                (unityContainer.Resolve<MainWindowRegistrationStageBase>() as IInitializationStage).Run(unityContainer);
                unityContainer.Resolve<IMainWindowServicesInitializationStage>().Run(unityContainer);

                // UIBootstrapper is using it in order to continue lasting stages in context of UI thread.
                unityContainer.RegisterType<FinalizationActionsStageBase>(LifetimeType.Transient);
            }
            else
            {
                // отличие от платформы
                unityContainer.RegisterType<WpfAppInitializationStageBase, KesWpfAppInitializationStage>(LifetimeType.Transient);

                // стадии из платформы
                unityContainer.RegisterType<IMainWindowCreationNotifier, MainWindowInitializationStage>(LifetimeType.Transient);
                unityContainer.RegisterType<ShowStartupWindowStage>(LifetimeType.Transient);
                unityContainer.RegisterType<LoadModulesStage>(LifetimeType.Transient);
                unityContainer.RegisterType<FinalizationActionsStageBase, FinalizationActionsStage>(LifetimeType.Transient);
                unityContainer.RegisterType<WarmupUiStage>(LifetimeType.Transient);

                // Chain: critical infrastructure, then WPF app initialization, then main window
                // registration. From there it fans out into the main window creation notifier and
                // main window services initialization.
                var setupCriticalInfrastructureStage = initializationStagesConfiguration.RegisterStage<ISetupCriticalInfrastructureStage>();
                var wpfInitialization = setupCriticalInfrastructureStage.ContinueWith<KesWpfAppInitializationStage>();
                var windowRegistration = wpfInitialization.ContinueWith<MainWindowRegistrationStageBase>();
                var windowCreationNotifier = windowRegistration.ContinueWith<MainWindowInitializationStage>();
                var mainWindowServicesInitialization = windowRegistration.ContinueWith<IMainWindowServicesInitializationStage>();

                // The stage waits completion of both of these actions
                var showStartupWindowPreparations = initializationStagesConfiguration.RegisterWaitStage(windowCreationNotifier, mainWindowServicesInitialization);
                // 1. Show startup window
                var showStartupWindow = showStartupWindowPreparations.ContinueWith<ShowStartupWindowStage>();
                // 2. Load modules
                var loadModules = mainWindowServicesInitialization.ContinueWith<LoadModulesStage>();
                // Finalization depends only on module loading, not on the startup window being
                // shown.
                loadModules.ContinueWith<FinalizationActionsStageBase>();

                // Warmup starts only after both the startup window is shown and modules are
                // loaded.
                var preloadWarmupStages = initializationStagesConfiguration.RegisterWaitStage(showStartupWindow, loadModules);
                preloadWarmupStages.ContinueWith<WarmupUiStage>();

                initializationStagesConfiguration.Run();
                // Run starts the stage graph, and this call then blocks the caller until the WPF
                // app initialization stage reports completion.
                unityContainer.Resolve<KesWpfAppInitializationStage>().WaitCompletion();
            }
        }
    }
}
