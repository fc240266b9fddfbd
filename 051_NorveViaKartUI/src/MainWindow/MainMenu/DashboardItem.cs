/*
 * Main-menu entry whose Navigate override opens the dashboard in private show mode. All three
 * constructor arguments pass unchanged to NavigationItemBase, and this class keeps none of them
 * itself.
 */
using Prism.Regions;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kart.UI.MainWindow.MainMenu;

public sealed class DashboardItem(
    MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
    IShellMainWindowNavigationController viewNavigator,
    IRegionManager regionManager)
    : NavigationItemBase(mainWindowNavigationBlocking, viewNavigator, regionManager)
{
    protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
        => viewNavigator.ShowDashboard(ShowViewMode.Private);
}
