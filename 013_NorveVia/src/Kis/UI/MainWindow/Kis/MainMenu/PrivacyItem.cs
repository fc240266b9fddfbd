/*
 * Main-menu entry whose Navigate opens privacy protection with EmptyPurchaseScenario.Instance and
 * true. All other behaviour comes from NavigationItemBase.
 */
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using Prism.Regions;


namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu
{
	public sealed class PrivacyItem : NavigationItemBase
	{
		public PrivacyItem(MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking, IShellMainWindowNavigationController viewNavigator, IRegionManager regionManager) :
			base(mainWindowNavigationBlocking, viewNavigator, regionManager)
		{
		}

		protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
		{
			viewNavigator.ShowPrivacyProtection(EmptyPurchaseScenario.Instance, true);
		}
	}
}
