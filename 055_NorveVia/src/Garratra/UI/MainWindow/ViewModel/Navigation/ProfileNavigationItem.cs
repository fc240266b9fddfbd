using System.Windows;
using NorveVia.Garratra.UI.Services;
using NorveVia.Garratra.UI.Services.Licensing;
using NorveVia.Garratra.UI.Services.ViewNavigation;
using NorveVia.Garratra.UI.UserProfile.View;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Garratra.UI.MainWindow.ViewModel.Navigation
{
    /// <summary>
    /// Profile entry; it is gated on start-up and license activation.
    /// </summary>
    public sealed class ProfileNavigationItem : InitializationDependentNavigationViewModel<UserProfileView>
    {
        public ProfileNavigationItem(Regions regions, ViewLauncher viewLauncher, LicenseStateService licenseStateService, InitializationService initializationService)
            : base(regions, viewLauncher, licenseStateService, initializationService)
        {
        }

        /// <summary>
        /// Opens the user profile view that IsActive compares against.
        /// </summary>
        protected override void Navigate(ViewLauncher viewLauncher) => viewLauncher.ShowUserProfile();
    }
}
