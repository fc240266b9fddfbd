/*
 * Opens specific settings pages in the main window through a navigation object. That object is
 * created from the injected factory on the first Show call and reused afterwards. Each Show method
 * only asks it to display one page type, so adding a page means adding a method for that type.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kes.UI.Settings.View;
using NorveVia.Kis.UI.Settings.View;
using NorveVia.Kis.UI.Settings.View.Additional;
using NorveVia.Kis.UI.Settings.View.Interface;
using NorveVia.Kis.UI.Settings.View.Network;
using NorveVia.Kes.UI.Settings.View.Performance;
using System;

namespace NorveVia.Kes.UI.Settings.Service
{
    public sealed class SettingsViewLauncher
    {
        #region Fields

        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        #endregion

        #region Constructors / Destructors

        public SettingsViewLauncher(Func<NavigationInMainWindow> navigationInMainWindow)
        {
            Guard.ArgumentIsNotNull(navigationInMainWindow);
            // Lazy defers creating the navigation object until a page is first shown, so
            // constructing the launcher does not invoke the factory. In its default mode, Lazy
            // runs the factory once even if pages are requested from several threads.
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(navigationInMainWindow);
        }

        #endregion

        #region Public non-static methods

        public void ShowSettingsPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<BbKesSettingsPage>();
        }

        public void ShowPerformanceSettingsPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<KesPerformanceSettingsPage>();
        }

        public void ShowReportsAndQuarantineSettingsPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<ReportsAndQuarantineSettingsPage>();
        }

        public void ShowNetworkSettingsPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<NetworkSettingsPage>();
        }

        public void ShowInterfaceSettingsPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<InterfaceSettingsPage>();
        }

        public void ShowSettingsControlPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<SettingsControlPage>();
        }

        #endregion
    }
}
