using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.UserProfile.View;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    /// <summary>
    /// Multi-device entry; it is hidden while license activation is in progress.
    /// </summary>
    public sealed class MultideviceNavigationItem : ActivationDependentNavigationItem<MultideviceConnectionView>
    {
        public MultideviceNavigationItem(Regions regions, ViewLauncher viewLauncher, LicenseStateService licenseStateService)
            : base(regions, viewLauncher, licenseStateService)
        {
        }

        protected override void Navigate(ViewLauncher viewLauncher) => viewLauncher.ShowMultideviceConnection();
    }
}
