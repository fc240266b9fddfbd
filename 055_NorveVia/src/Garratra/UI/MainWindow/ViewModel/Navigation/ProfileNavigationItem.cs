/*
 * Navigation item for the user profile view, gated by initialization and license state through its
 * base. The UCP status notification for this item is raised by NavigationViewModel; the item
 * itself has no UCP dependency.
 */
using System.Windows;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.UserProfile.View;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    public sealed class ProfileNavigationItem : InitializationDependentNavigationViewModel<UserProfileView>
    {
        public ProfileNavigationItem(Regions regions, ViewLauncher viewLauncher, LicenseStateService licenseStateService, InitializationService initializationService)
            : base(regions, viewLauncher, licenseStateService, initializationService)
        {
        }

        protected override void Navigate(ViewLauncher viewLauncher) => viewLauncher.ShowUserProfile();
    }
}
