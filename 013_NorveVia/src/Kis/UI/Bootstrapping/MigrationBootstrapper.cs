/*
 * Starts the UI in migration mode. It registers the migration startup parameters, which also serve
 * as the plain shell parameters. It then registers migration versions of the stages, plus stubs
 * for main window services and creation notifications. A short stage chain runs from
 * infrastructure setup through WPF start and main window registration, and then branches to the
 * services stub and migration finalization. The caller blocks until finalization completes.
 */
using NorveVia.Kis.UI.Bootstrapping.MainWindowRegistrationStage;
using NorveVia.Kis.UI.Migration.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.Platform.UI.Shell.Bootstrapping.MainWindowServiceInitializationStage;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public sealed class MigrationBootstrapper : IMigrationBootstrapper
    {
      public void Run(MigrationShellStartupParameters startupParameters)
      {
        // Rejects only the combination of the Migration flag with the DaldarioEndpointSecurity
        // product type; every other combination passes.
        Guard.Argument(!startupParameters.GuiStartMode.HasFlag(GuiStartMode.Migration)
                         || startupParameters.ProductType != ProductType.DaldarioEndpointSecurity, 
          "Migration in KES isn't supported");

        var container = startupParameters.UnityContainer;
        container.RegisterInstance(startupParameters);
        // Code that resolves ShellStartupParameters, such as MigrationWpfAppInitializationStage,
        // receives this same migration instance.
        container.MapInterface<ShellStartupParameters, MigrationShellStartupParameters>();
        // ProductType is registered as an instance so it can be resolved or injected directly.
        container.RegisterInstance(startupParameters.ProductType);
        container.RegisterType<UIEtwPublisher>(LifetimeType.Singleton);
        
        #region Setup Configuration Stages

        container.RegisterType<IInitializationStagesConfiguration, InitializationStagesConfiguration>();
        var stagesConfiguration = container.Resolve<IInitializationStagesConfiguration>();

        container.RegisterType<ISetupCriticalInfrastructureStage, MigrationSetupCriticalInfrastructureStage>(LifetimeType.Singleton);
        container.RegisterType<WpfAppInitializationStage, MigrationWpfAppInitializationStage>(LifetimeType.Singleton);
        // Both the concrete stage type and its base type resolve to
        // MigrationWpfAppInitializationStage.
        container.MapInterface<WpfAppInitializationStageBase, MigrationWpfAppInitializationStage>();
        container.RegisterType<MainWindowRegistrationStageBase, MigrationMainWindowRegistrationStage>(LifetimeType.Singleton);
        // The stub's Run is empty, so this stage does no work in migration mode.
        container.RegisterType<IMainWindowServicesInitializationStage, MainWindowServicesInitializationStageStub>(LifetimeType.Singleton);
        container.RegisterType<FinalizationActionsStageBase, MigrationFinalizationActionsStage>(LifetimeType.Singleton);

        // Notifications about main window creation are accepted and ignored.
        container.RegisterType<IMainWindowCreationNotifier, MainWindowCreationNotifierStub>(LifetimeType.Singleton);

        #endregion Setup Configuration Stages

        // Stages are chained by concrete migration types rather than by the interfaces registered
        // above.
        var mainWindowRegistrationStage = stagesConfiguration.RegisterStage<MigrationSetupCriticalInfrastructureStage>()
                                                             .ContinueWith<MigrationWpfAppInitializationStage>()
                                                             .ContinueWith<MigrationMainWindowRegistrationStage>();
        // The services stub and finalization are both chained after main window registration;
        // neither depends on the other.
        mainWindowRegistrationStage.ContinueWith<IMainWindowServicesInitializationStage>();
        var migrationFinalizationActionsStage = mainWindowRegistrationStage.ContinueWith<MigrationFinalizationActionsStage>();
        stagesConfiguration.Run();
        // Run only starts the chain; this call blocks until migration finalization has completed.
        migrationFinalizationActionsStage.WaitCompletion();
      }

      /// <summary>
      /// Every member is empty, so main window creation events cause no action in migration mode.
      /// </summary>
      private sealed class MainWindowCreationNotifierStub : IMainWindowCreationNotifier
      {
        public void NotifyMainWindowContainerCreated()
        {
        }

        public void NotifyMainWindowStubCreated()
          {
          }

        public void NotifyMainWindowViewCreated()
        {
        }
	    }

      public sealed class MainWindowServicesInitializationStageStub : MainWindowServicesInitializationStageBase 
      {
        protected override void Run(IUnityContainer container)
        {
        }
      }
    }
}
