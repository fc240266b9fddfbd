using JetBrains.Annotations;
using NorveVia.Kes.UI.Settings.View.Protection.RemediationEngine;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kes.UI.RemediationEngine.Service
{
    /// <summary>
    /// Opens the Remediation Engine settings page inside the main window.
    /// </summary>
    public sealed class RemediationEngineViewLauncher
    {
        public RemediationEngineViewLauncher([NotNull] Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            Guard.ArgumentIsNotNull(navigationInMainWindow);

            _navigationInMainWindow = navigationInMainWindow;
        }

        public void ShowRemediationEngineSettings()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<RemediationEngineSettingsPage>();
        }

        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    }
}
