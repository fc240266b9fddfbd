using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Services.Agreements;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// Routes the product's requests to open a window to the view navigator (the finalization
    /// stage runs it, KisModule.5).
    /// </summary>
    public sealed class SubscribeOnProductEventsStep : SubscribeOnProductEventsStepBase
    {
        protected override void Run(ProductEvents productEvents)
        {
            var viewNavigator = Container.Resolve<ViewNavigator>();

            productEvents.SetShowMainWindowHandler(viewNavigator.ShowMainWindow);
            productEvents.SetShowReportsWindowHandler(() => viewNavigator.ShowReports(EmptyPurchaseScenario.Instance));
            productEvents.SetShowParentalControlWindowHandler(() => viewNavigator.ShowParentalControl(EmptyPurchaseScenario.Instance));
            productEvents.SetShowUpdaterWindowHandler(() => viewNavigator.ShowUpdater(EmptyPurchaseScenario.Instance));
            productEvents.SetShowSaasTierComparisionWindowHandler(() => viewNavigator.ShowSaasTierComparision(EmptyPurchaseScenario.Instance));
            productEvents.SetShowNetworkMonitorWindowHandler(viewNavigator.ShowNetworkMonitor);
            productEvents.SetShowApplicationManagerWindowHandler(viewNavigator.ShowApplicationManagerWindow);
            productEvents.SetShowCloudProtectionWindowHandler(Container.Resolve<IAgreementsViewLauncher>().ShowCloudProtection);
            productEvents.SetShowProblemListWindowHandler(() => viewNavigator.ShowProblemList());
            productEvents.SetShowPauseProtectionWindowHandler(viewNavigator.ShowPauseProtectionWindow);
            productEvents.SetShowFileAdvisorHandler(m => viewNavigator.ShowFileAdvisor(m.PathName));
            productEvents.SetAskAddToWebsitesExclusionsHandler(viewNavigator.ShowWebsitesExclusionsForCurrentUser);
            productEvents.SetScanObjectsRequestedHandler(m => Container.Resolve<StartedScanTaskNavigationService>().ShowUserNotification(m.Profile));
        }
    }
}
