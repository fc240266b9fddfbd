/*
 * Main-menu entry with no state of its own. The constructor only forwards dependencies to the base
 * class, and its Navigate asks the shell navigation controller to show the protection view.
 */
namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu;

using Prism.Regions;

using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;

public sealed class ProtectionItem : NavigationItemBase
{
    public ProtectionItem(
        MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
        IShellMainWindowNavigationController viewNavigator,
        IRegionManager regionManager)
        : base(mainWindowNavigationBlocking, viewNavigator, regionManager)
    {
    }

    protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
    {
        viewNavigator.ShowProtection();
    }
}
