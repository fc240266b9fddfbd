/*
 * Navigation item for the support view. It depends only on license state, so its command is always
 * enabled, and it stays visible until an activation-in-progress license is known.
 */
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Support.View;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    public sealed class SupportNavigationItem : ActivationDependentNavigationItem<SupportMainView>
    {
        public SupportNavigationItem(Regions regions, ViewLauncher viewLauncher, LicenseStateService licenseStateService)
            : base(regions, viewLauncher, licenseStateService)
        {
        }

        protected override void Navigate(ViewLauncher viewLauncher) => viewLauncher.ShowSupport();
    }
}
