/*
 * Navigation item for the news list page. It appears and enables its command only after
 * initialization and outside license activation, and its command calls ShowNewsList.
 */
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services;

using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.Ksde.UI.Ipm.View;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    public sealed class NewsListNavigationItem : InitializationDependentNavigationViewModel<NewsListPage>
    {
        public NewsListNavigationItem(Regions regions, ViewLauncher viewLauncher, LicenseStateService licenseStateService, InitializationService initializationService)
            : base(regions, viewLauncher, licenseStateService, initializationService)
        {
        }

        protected override void Navigate(ViewLauncher viewLauncher) => viewLauncher.ShowNewsList();
    }
}
