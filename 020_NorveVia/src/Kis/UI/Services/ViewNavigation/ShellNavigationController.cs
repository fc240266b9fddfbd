using System;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;


namespace NorveVia.Kis.UI.Services.ViewNavigation
{
  public sealed class ShellNavigationController : ShellNavigationControllerBase<IViewNavigator>
  {
    /// <summary>
    /// The window and navigation services are passed as factories, so they are resolved only when
    /// the base class asks for them during startup stages.
    /// </summary>
    public ShellNavigationController(LoadModulesStage loadModulesStage,
                                     FinalizationActionsStageBase finalizationActionsStage,
                                     ShowStartupWindowStage showStartupWindowStage,
                                     ISetupCriticalInfrastructureStage setupCriticalInfrastructureStage,
                                     IMainWindowServicesInitializationStage mainWindowServicesInitializationStage,
                                     Func<NavigationInMainWindow> navigationInMainWindow, Func<IViewNavigator> navigationController,
                                     Func<INavigateToTargetService> navigateToTargetService,
                                     Func<ISplashScreen> splashScreen, Func<MainWindowNavigationController> mainWindowNavigationController, Func<NavigationRestrictor> navigationRestrictor)
      : base(loadModulesStage, finalizationActionsStage, showStartupWindowStage, setupCriticalInfrastructureStage, mainWindowServicesInitializationStage, navigationInMainWindow, navigationController, navigateToTargetService, splashScreen,
        mainWindowNavigationController, navigationRestrictor)
    {
    }
  }
}
