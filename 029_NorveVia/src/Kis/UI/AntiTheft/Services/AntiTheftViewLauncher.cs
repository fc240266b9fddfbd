using System;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.View.Protection.AntiTheft;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
    /// <summary>
    /// Launcher of the anti-theft views. The module registers it as a singleton; the navigator and
    /// the navigate-to-target service resolve it on first use.
    /// </summary>
    public sealed class AntiTheftViewLauncher
    {
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        public AntiTheftViewLauncher(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
        }

        /// <summary>
        /// The anti-theft settings page in the main window, as the other protection settings pages.
        /// </summary>
        public void ShowAntiTheftSettings() => _navigationInMainWindow.Value.ShowInMainWindow<AntiTheftSettingsPage>();
    }
}
