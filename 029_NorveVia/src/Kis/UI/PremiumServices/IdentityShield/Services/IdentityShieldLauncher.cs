using System;
using NorveVia.Kis.UI.PremiumServices.IdentityShield.Services.Interfaces;
using NorveVia.Kis.UI.PremiumServices.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.PremiumServices.IdentityShield.Services
{
    /// <summary>
    /// Opens the identity shield page in the main window. KisModule registers it as the one
    /// <see cref="IIdentityShieldLauncher"/>; the view navigator hands ShowIdentityShieldPage to it.
    /// </summary>
    public sealed class IdentityShieldLauncher : IIdentityShieldLauncher
    {
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        public IdentityShieldLauncher(Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            _navigationInMainWindow = Guard.EnsureArgumentIsNotNull(navigationInMainWindow);
        }

        public void ShowIdentityShield() => _navigationInMainWindow.Value.ShowInMainWindow<PremiumIdentityShieldPage>();
    }
}
