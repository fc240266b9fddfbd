using Prism.Regions;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.MainWindow.Kes.MainMenu;

/// <summary>
/// Menu entry that opens the licence manager (the account page).
/// </summary>
public sealed class LicenseItem(
    MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
    IShellMainWindowNavigationController viewNavigator,
    IRegionManager regionManager)
    : NavigationItemBase(mainWindowNavigationBlocking, viewNavigator, regionManager)
{
    protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
        => viewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance);
}
