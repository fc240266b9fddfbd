using JetBrains.Annotations;
using NorveVia.Kes.UI.Licensing.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kes.UI.Licensing.Services
{
    /// <summary>
    /// Opens the licence manager page inside the main window.
    /// </summary>
    public sealed class KesLicensingViewLauncher
    {
        public KesLicensingViewLauncher([NotNull] Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            Guard.ArgumentIsNotNull(navigationInMainWindow);

            _navigationInMainWindow = navigationInMainWindow;
        }

        public void ShowLicenseManager()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<KesLicenseManager>();
        }

        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    }
}
