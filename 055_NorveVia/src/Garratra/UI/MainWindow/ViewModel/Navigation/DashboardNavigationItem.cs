/*
 * Navigation item for the dashboard, whose command opens the main window itself rather than a page
 * within it; visibility and command availability come unchanged from the base.
 */
using System.Windows;

using NorveVia.Ksde.UI.MainWindow.View;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    public sealed class DashboardNavigationItem : MainWindowNavigationItem<DashboardView>
    {
        public DashboardNavigationItem(Regions regions, ViewLauncher viewLauncher)
            : base(regions, viewLauncher)
        {
        }

        protected override void Navigate(ViewLauncher viewLauncher) => viewLauncher.ShowMainWindow();
    }
}
