/*
 * Navigation item for the settings view. It is hidden while a license activation is in progress,
 * but usable before initialization completes, because it derives only from the license-dependent
 * base.
 */
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Settings.View;

using NorveVia.UI.Framework.UiKit.Navigation;

using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    public sealed class SettingsNavigationItem : ActivationDependentNavigationItem<SettingsView>
    {
        public SettingsNavigationItem(Regions regions, ViewLauncher viewLauncher, LicenseStateService licenseStateService)
            : base(regions, viewLauncher, licenseStateService)
        {
        }

        protected override void Navigate(ViewLauncher viewLauncher) => viewLauncher.ShowSettings();
    }
}
