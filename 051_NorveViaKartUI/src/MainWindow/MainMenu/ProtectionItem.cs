/*
 * Main-menu entry whose Navigate override opens the protection view. The constructor arguments go
 * straight to NavigationItemBase, and the class keeps no state of its own.
 */
using Prism.Regions;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;

namespace NorveVia.Kart.UI.MainWindow.MainMenu;

public sealed class ProtectionItem(
    MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
    IShellMainWindowNavigationController viewNavigator,
    IRegionManager regionManager) 
    : NavigationItemBase(mainWindowNavigationBlocking, viewNavigator, regionManager)
{
    protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
        => viewNavigator.ShowProtection();
}
