/*
 * Shell-level navigator for one product edition, built on ShellNavigationControllerBase with
 * IViewNavigator as its navigator type. Each public Show method hands a lambda to the base class's
 * NavigateAfterFinalizationStage, so the view call on the navigator happens when that base method
 * invokes it, not when the Show method is entered. The overrides for main menu pages throw
 * NotSupportedException instead of navigating.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;


namespace NorveVia.Kis.UI.Services.ViewNavigation
{
  public sealed class ShellNavigationController : ShellNavigationControllerBase<IViewNavigator>
  {
    /// <summary>
    /// Passes every stage and factory delegate unchanged to the base class. The Func parameters
    /// mean those services are created only when something invokes the delegates.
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

    public Task ShowActivationScenarioWizard(ActivationScenarioType scenarioType, PurchaseScenario scenario)
    {
      // The arguments are captured by the lambda, so they are used with whatever navigator the
      // base class supplies when it runs the call.
      return NavigateAfterFinalizationStage(n => n.ShowActivationScenarioWizard(scenarioType, scenario));
    }

    public Task ShowActivationScenarioWizard(PurchaseScenario scenario)
    {
      return NavigateAfterFinalizationStage(n => n.ShowActivationScenarioWizard(scenario));
    }

    public Task ShowUninstallSurvey()
    {
      return NavigateAfterFinalizationStage(n => n.ShowUninstallSurvey());
    }

    public Task ShowTfuChat()
    {
      return NavigateAfterFinalizationStage(n => n.ShowTfuChat());
    }

    public Task ShowMasterLicenseDowngradedToFreePage()
    {
      return NavigateAfterFinalizationStage(n => n.ShowMasterLicenseDowngradedToFreePage());
    }

    public Task ShowRebootPage()
    {
      return NavigateAfterFinalizationStage(n => n.ShowRebootPage());
    }

    public Task ShowCheckHostsWindow()
    {
      return NavigateAfterFinalizationStage(n => n.ShowCheckHostsWindow());
    }

    public Task ShowLimitedSupportWarning()
    {
      return NavigateAfterFinalizationStage(n => n.ShowLimitedSupportWarning());
    }

    public Task ShowWindowsTroubleshootingWizard(PurchaseScenario scenario)
    {
      return NavigateAfterFinalizationStage(n => n.ShowWindowsTroubleshootingWizard(scenario));
    }

    public Task ShowSaasTierComparision(PurchaseScenario scenario)
    {
      return NavigateAfterFinalizationStage(n => n.ShowSaasTierComparision(scenario));
    }

    public Task ShowExtendProtectionPromo(PurchaseScenario scenario)
    {
      return NavigateAfterFinalizationStage(n => n.ShowExtendProtectionPromo(scenario));
    }

    /// <summary>
    /// The main menu pages below belong to another edition; this edition has no view for them.
    /// </summary>
    public override Task ShowPrivacyProtection(PurchaseScenario scenario) => throw new NotSupportedException();
    /// <summary>
    /// These overrides are not async, so the exception is thrown directly to the caller at the
    /// call, not stored in a returned Task.
    /// </summary>
    public override Task ShowPrivacyProtection(PurchaseScenario scenario, bool showZalsalioPromo) => throw new NotSupportedException();
    public override Task ShowPerformanceTools(PurchaseScenario scenario) => throw new NotSupportedException();
    public override Task ShowSmartHome(PurchaseScenario scenario) => throw new NotSupportedException();
    public override Task ShowNewsList(PurchaseScenario scenario) => throw new NotSupportedException();
    public override Task ShowMarketplace(System.Collections.Generic.IDictionary<string, object> navigationContextParameters = null) => throw new NotSupportedException();
    public override Task ShowPremiumServices() => throw new NotSupportedException();

    public Task ShowScenarioWizardForDisconnectUcp(Action onUnregister)
    {
      // The onUnregister callback is captured and passed on to the navigator untouched; this class
      // never calls it.
      return NavigateAfterFinalizationStage(n => n.ShowScenarioWizardForDisconnectUcp(onUnregister));
    }
  }
}
