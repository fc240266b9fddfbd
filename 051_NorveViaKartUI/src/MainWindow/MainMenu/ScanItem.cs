/*
 * Main-menu entry whose Navigate override opens the scan view with EmptyPurchaseScenario.Instance.
 * The constructor arguments go straight to NavigationItemBase unchanged.
 */
using Prism.Regions;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kart.UI.MainWindow.MainMenu;

public sealed class ScanItem(
    MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
    IShellMainWindowNavigationController viewNavigator,
    IRegionManager regionManager) 
    : NavigationItemBase(mainWindowNavigationBlocking, viewNavigator, regionManager)
{
    protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
        => viewNavigator.ShowScan(EmptyPurchaseScenario.Instance);
}
