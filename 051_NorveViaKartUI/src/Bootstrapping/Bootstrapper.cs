/*
 * Registers the startup parameters and the initialization stages in the Unity container, then
 * starts them in one of two ways. In autotest mode three stages are resolved and run one after
 * another on the calling thread. Otherwise the stages are arranged as a graph: ContinueWith chains
 * a stage after another, and RegisterWaitStage joins several branches before the next step. Run on
 * the stages configuration starts that graph, and the method then calls WaitCompletion on the WPF
 * application stage.
 */
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.Platform.UI.Shell.Performance;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Platform.Services.Statistics;
using MainWindowRegistrationStageBase = NorveVia.Kis.UI.Bootstrapping.MainWindowRegistrationStage.MainWindowRegistrationStageBase;

namespace NorveVia.Kart.UI.Bootstrapping
{
    public sealed class Bootstrapper : IBootstrapper
    {
        public void Run(NorveVia.Kis.UI.ShellStartupParameters shellStartupParameters)
        {
            // The parameters are required because their container is reused and they are
            // registered as an instance, so stages resolved later can receive them.
            Guard.ArgumentIsNotNull(shellStartupParameters, nameof(shellStartupParameters));

            var container = shellStartupParameters.UnityContainer
                .RegisterInstance(shellStartupParameters)
                .RegisterType<IEarlyTracer, EarlyTracer>(LifetimeType.Singleton)
                .RegisterType<UIEtwPublisher>(LifetimeType.Singleton)
                .RegisterType<IInitializationStagesConfiguration, InitializationStagesConfiguration>()
                .RegisterType<BasePreloadOptimizationStage, PreloadOptimizationStage>(LifetimeType.Singleton);

            // These three stages are registered before the mode check because both paths need
            // them.
            var c = container.RegisterType<ISetupCriticalInfrastructureStage, SetupCriticalInfrastructureStage>(LifetimeType.Singleton)
                             .RegisterType<IMainWindowServicesInitializationStage, MainWindowServicesInitializationStage>(LifetimeType.Singleton)
                             .RegisterType<MainWindowRegistrationStageBase, MainWindowRegistrationStage>(LifetimeType.Singleton);

            // Autotest mode runs only these three stages, directly and in the same relative order
            // the graph uses: infrastructure, then main window registration, then main window
            // services.
            if (shellStartupParameters.IsAutotestMode)
            {
                (c.Resolve<ISetupCriticalInfrastructureStage>() as IInitializationStage).Run(c);
                (c.Resolve<MainWindowRegistrationStageBase>() as IInitializationStage).Run(c);
                (c.Resolve<IMainWindowServicesInitializationStage>() as IInitializationStage).Run(c);

                // The base finalization type is registered as itself here, rather than mapped to
                // FinalizationActionsStage as in the normal path.
                c.RegisterType<FinalizationActionsStageBase>(LifetimeType.Singleton);
            }
            else
            {
                // These stages are registered only for the normal path, because only the graph
                // below refers to them.
                c = c.RegisterType<WpfAppInitializationStageBase, WpfAppInitializationStage>(LifetimeType.Singleton)
                             .RegisterType<IMainWindowCreationNotifier, MainWindowInitializationStage>(LifetimeType.Singleton)
                             .RegisterType<ShowStartupWindowStage>(LifetimeType.Singleton)
                             .RegisterType<LoadModulesStage>(LifetimeType.Singleton)
                             .RegisterType<FinalizationActionsStageBase, FinalizationActionsStage>(LifetimeType.Singleton)
                             .RegisterType<WarmupUiStage>(LifetimeType.Singleton);

                // The stage graph is declared on this configuration object and does nothing until
                // Run is called.
                var shell = c.Resolve<IInitializationStagesConfiguration>();

                // The preload optimization stage is registered with no predecessor or successor,
                // so nothing in this graph waits on it.
                shell.RegisterStage<BasePreloadOptimizationStage>();

                var setupCriticalInfrastructureStage = shell.RegisterStage<ISetupCriticalInfrastructureStage>();

                var wpfAppInitializationStage = setupCriticalInfrastructureStage.ContinueWith<WpfAppInitializationStage>();

                // Main window registration starts only after the WPF application stage.
                var mainWindowRegistrationStage = wpfAppInitializationStage.ContinueWith<MainWindowRegistrationStageBase>();
                var mainWindowInitializationStage = mainWindowRegistrationStage.ContinueWith<MainWindowInitializationStage>();
                // Window initialization and window services both continue from the registration
                // stage, so neither of them waits for the other.
                var mainWindowServicesInitializationStage = mainWindowRegistrationStage.ContinueWith<IMainWindowServicesInitializationStage>();

                // This wait stage joins the two branches, so the startup window is shown only
                // after the main window is initialized and its services are ready.
                var waitStage = shell.RegisterWaitStage(mainWindowInitializationStage, mainWindowServicesInitializationStage);
                var showStartupWindowStage = waitStage.ContinueWith<ShowStartupWindowStage>();
                // Module loading depends only on the services stage, so it can run while the
                // startup window is being shown; finalization follows it.
                var moduleLoader = mainWindowServicesInitializationStage.ContinueWith<LoadModulesStage>();
                moduleLoader.ContinueWith<FinalizationActionsStageBase>();

                // UI warmup runs last, only after both the startup window stage and module loading
                // have finished.
                var warmupWaitStage = shell.RegisterWaitStage(showStartupWindowStage, moduleLoader);
                warmupWaitStage.ContinueWith<WarmupUiStage>();

                shell.Run();
                // The calling thread waits here on the WPF application stage after the graph has
                // been started.
                c.Resolve<WpfAppInitializationStage>().WaitCompletion();
            }
        }
    }
}
