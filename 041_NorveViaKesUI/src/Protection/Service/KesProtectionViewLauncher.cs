/*
 * Opens the protection page in the main window through a navigation service that is created lazily
 * and handed in at construction.
 */
using NorveVia.Kes.UI.Protection.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Protection;
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Protection.Service
{
    public sealed class KesProtectionViewLauncher : IProtectionViewLauncher
    {
        /// <summary>
        /// Held as Lazy so the navigation object is created only when ShowProtection first reads
        /// Value, not when the launcher is built.
        /// </summary>
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        public KesProtectionViewLauncher(Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            Guard.ArgumentIsNotNull(navigationInMainWindow, null, nameof(navigationInMainWindow));
            _navigationInMainWindow = navigationInMainWindow;
        }

        public void ShowProtection()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<KesProtectionPage>();
        }
    }
}
