/*
 * Main-menu entry whose Navigate shows the dashboard with the ShowTerminologyPrompt and
 * DoNotChangeViewBackStack flags combined. All other behaviour comes from NavigationItemBase.
 */
using Prism.Regions;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Platform.Services.ViewNavigation;


namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu
{
	public sealed class DashboardItem : NavigationItemBase
	{
		public DashboardItem(MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking, IShellMainWindowNavigationController viewNavigator, IRegionManager regionManager) :
			base(mainWindowNavigationBlocking, viewNavigator, regionManager)
		{
		}

		protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
		{
			// The flags are OR-ed together, so both options travel in one ShowViewMode value.
			viewNavigator.ShowDashboard(ShowViewMode.ShowTerminologyPrompt | ShowViewMode.DoNotChangeViewBackStack);
		}
	}
}
