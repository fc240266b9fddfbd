/*
 * Brings the application's main window into view, in its normal state and in front, when the main
 * region is created and again after each navigation in it. Initialize registers a callback for the
 * creation of the main region. That callback stores the region and subscribes to its Navigated
 * event. The first show pass hooks the window's Closed event, so the stored region is cleared when
 * the window closes.
 */
using System;
using System.Windows;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Setup.UI.Shell.Navigation
{
    /// <summary>
    /// This class initialize window for navigation.
    /// </summary>
    public class NavigationInitializer
    {
        private Region _region;
        private readonly NorveVia.UI.Framework.UiKit.Navigation.Regions _regions;
        /// <summary>
        /// Keeps OnWindowClosed from being subscribed more than once, since the show routine runs
        /// again on every navigation.
        /// </summary>
        private bool _isSubscribedOnClosedEvent = false;

        public NavigationInitializer(NorveVia.UI.Framework.UiKit.Navigation.Regions regions)
        {
            _regions = regions;
        }

        public object GetActiveView()
        {
            return _regions.GetRegion(RegionNames.MainRegion).ActiveView?.View;
        }

        public void Initialize()
        {
            _regions.WhenRegionCreated(RegionNames.MainRegion, InitializeRegion);
        }

        private void InitializeRegion(Region region)
        {
            ShowWindowsIfNeed();

            _region = region;
            _region.Navigated += (s, args) => ShowWindowsIfNeed();
        }

        private void ShowWindowsIfNeed()
        {
            var window = Application.Current.MainWindow;
            if (window == null)
                return;

            if (_isSubscribedOnClosedEvent == false)
            {
                window.Closed += OnWindowClosed;
                _isSubscribedOnClosedEvent = true;
            }

            // The window is shown without taking activation; focus is requested separately once it
            // has loaded.
            window.ShowActivated = false;

            if (window.Visibility != Visibility.Visible)
                window.Visibility = Visibility.Visible;

            if (window.WindowState == WindowState.Maximized || window.WindowState == WindowState.Minimized)
                window.WindowState = WindowState.Normal;

            window.WhenLoaded(() => BringToFront(window));
        }

        private void BringToFront(Window window)
        {
            // Setting Topmost to true and back to false raises the window above the others, then
            // the setting it had before is restored.
            var previousValue = window.Topmost;

            window.Topmost = true;
            window.Focus();
            window.Topmost = false;

            window.Topmost = previousValue;
        }

        private void OnWindowClosed(object sender, EventArgs e)
        {
            _region.Clear();
        }
    }
}
