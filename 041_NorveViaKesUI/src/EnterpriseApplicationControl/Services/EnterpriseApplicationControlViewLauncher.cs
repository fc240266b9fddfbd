using System;
using JetBrains.Annotations;
using NorveVia.Kes.UI.Settings.View.Protection.EnterpriseApplicationControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.EnterpriseApplicationControl.Services
{
    /// <summary>
    /// Opens the application control settings page and the registry application list inside the
    /// main window.
    /// </summary>
    public sealed class EnterpriseApplicationControlViewLauncher : IEnterpriseApplicationControlViewLauncher
    {
        public EnterpriseApplicationControlViewLauncher([NotNull] Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            Guard.ArgumentIsNotNull(navigationInMainWindow);

            _navigationInMainWindow = navigationInMainWindow;
        }

        public void ShowSettingsPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<EnterpriseApplicationControlSettingsPage>();
        }

        public void ShowRegistryApplicationsPage(ICommitableViewModel commitableViewModel = null)
        {
            _navigationInMainWindow.Value.ShowInMainWindow<RegistryApplicationListPage>(
                ConfirmationSettingsControl.CreateNavigationParameter(commitableViewModel));
        }

        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    }
}
