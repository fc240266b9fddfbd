using Prism.Regions;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.MainWindow.Kes.MainMenu;

/// <summary>
/// Menu entry that opens the updater page.
/// </summary>
public sealed class UpdaterItem(
    MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
    IShellMainWindowNavigationController viewNavigator,
    IRegionManager regionManager)
    : NavigationItemBase(mainWindowNavigationBlocking, viewNavigator, regionManager)
{
    protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
        => viewNavigator.ShowUpdater(EmptyPurchaseScenario.Instance);
}
