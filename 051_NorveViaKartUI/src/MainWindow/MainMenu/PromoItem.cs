/*
 * Main-menu entry whose Navigate override opens the extend-protection promo or the account page.
 * It passes EmptyPurchaseScenario.Instance, so no purchase scenario travels with the navigation.
 */
using Prism.Regions;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kart.UI.MainWindow.MainMenu;

public sealed class PromoItem(
    MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
    IShellMainWindowNavigationController viewNavigator,
    IRegionManager regionManager)
    : NavigationItemBase(mainWindowNavigationBlocking, viewNavigator, regionManager)
{
    protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
        => viewNavigator.ShowExtendProtectionPromoOrAccountPage(EmptyPurchaseScenario.Instance);
}
