/*
 * Navigation item for the paywall, visible only when the facade's GUI provider mode is Pango and
 * the initialization and license conditions of its base also hold. While active it listens for
 * provider mode changes and refreshes IsVisible and command state through InUiAsync. The command
 * itself checks only initialization, not the provider mode.
 */
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Tutorial.View;
using NorveVia.UI.Framework.Guards;

using NorveVia.UI.Framework.UiKit.Navigation;

using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    public sealed class PaywallNavigationItem : InitializationDependentNavigationViewModel<TutorialView>
    {
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;

        public PaywallNavigationItem(
            Regions regions,
            ViewLauncher viewLauncher,
            LicenseStateService licenseStateService,
            InitializationService initializationService,
            VpnProviderModeFacade vpnProviderModeFacade)
            : base(regions, viewLauncher, licenseStateService, initializationService)
        {
            // EnsureArgumentIsNotNull returns the argument, so the guard and the assignment happen
            // in one step.
            _vpnProviderModeFacade = Guard.EnsureArgumentIsNotNull(vpnProviderModeFacade, nameof(vpnProviderModeFacade));
        }

        public override bool IsVisible => _vpnProviderModeFacade.GuiMode == GuiVpnProviderMode.Pango
            && base.IsVisible;

        public override void Activate()
        {
            _vpnProviderModeFacade.VpnProviderModeChanged += OnVpnProviderModeChanged;

            base.Activate();
        }

        public override void Deactivate()
        {
            _vpnProviderModeFacade.VpnProviderModeChanged -= OnVpnProviderModeChanged;

            base.Deactivate();
        }

        private void OnVpnProviderModeChanged()
        {
            InUiAsync(() => {

                RaisePropertyChanged(nameof(IsVisible));
                RaiseCommandCanExecuteChanged();
            });
        }

        /// <summary>
        /// Opens the paywall in its not skippable form.
        /// </summary>
        protected override void Navigate(ViewLauncher viewLauncher) => viewLauncher.ShowNotSkippablePaywall();
    }
}
