/*
 * Main-menu entry whose Navigate opens the performance tools with EmptyPurchaseScenario.Instance,
 * marked with UiEventStatistics set to Send.Click. All other behaviour comes from
 * NavigationItemBase.
 */
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using Prism.Regions;

namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu
{
	[UiEventStatistics(Send = Send.Click)]
	public sealed class PerformanceItem : NavigationItemBase
	{
		public PerformanceItem(MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking, IShellMainWindowNavigationController viewNavigator, IRegionManager regionManager) :
			base(mainWindowNavigationBlocking, viewNavigator, regionManager)
		{
		}

		protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
		{
			viewNavigator.ShowPerformanceTools(EmptyPurchaseScenario.Instance);
		}
	}
}
