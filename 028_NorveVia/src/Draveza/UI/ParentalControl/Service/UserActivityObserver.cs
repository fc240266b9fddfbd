/*
 * Turns navigation in the main window's inner region, changes to the list of visible windows, and
 * main window visibility or state changes into events for entering or leaving parental control and
 * a reports view, and for hiding or restoring the main window. Which feature is shown is decided
 * by substring matches on URIs: the navigation journal's current entry gives where the region is
 * now, and the navigating URI gives where it is going. An open dialog of one specific type also
 * counts as being in parental control, and _isNavigatedInParentalControl holds the last into/out
 * state so the window-list handler does not repeat an event. Region hooks are attached only after
 * the main window initialization stage continues, so until then every region check returns false.
 */
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Core.Navigation;
using NorveVia.Kis.UI.MainWindow.View;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;
using System;
using System.Windows;
using System.Linq;
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;
using System.Windows.Threading;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    /// <summary>
    /// Highly dependent on application behavior (Prism, WPF)
    /// </summary>
    public sealed class UserActivityObserver
    {
        /// <summary>
        /// Matched as a substring of navigation URIs, so any URI containing this text anywhere
        /// counts as that feature.
        /// </summary>
        private const string ParentalControlNamespace = "NorveVia.Kis.UI.ParentalControl";
        private const string ProductSettingsNamespace = "NorveVia.Kis.UI.Settings";
        
        /// <summary>
        /// Assigned only in the deferred UI action after main window initialization; while null,
        /// the region checks return false.
        /// </summary>
        private Prism.Regions.IRegion _mainWindowRegion;
        private Prism.Regions.IRegionNavigationJournal _mainWindowRegionJournal;
        private readonly VisibleWindows _visibleWindows;

        // In case, NavigatingIntoParentalControl is invoked several times in a row w/o NavigatingOutOfParentalControl.
        private bool _isNavigatedInParentalControl;

        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised with no subscribers and no
        /// null check.
        /// </summary>
        public event EventHandler NavigatingIntoParentalControl = delegate {};
        public event EventHandler NavigatingIntoReportsMainWindow = delegate {};
        public event EventHandler NavigatingOutOfParentalControl = delegate {};
        public event EventHandler NavigatingOutOfReportsMainWindow = delegate {};
        public event EventHandler MainWindowIsNotVisible = delegate {};
        public event EventHandler MainWindowRestoredInParentalControl = delegate {};
        public event EventHandler MainWindowRestoredInReportsMainWindow = delegate {};

        /// <summary>
        /// Matched as a substring of URIs, like the namespace constants.
        /// </summary>
        private readonly string _reportsMainMindowName = "ReportMainWindow";

        public UserActivityObserver(
            MainWindowInitializationStage mainWindowInitializationStage,
            IRegionManager regionManager,
            VisibleWindows visibleWindows)
        {
            Guard.ArgumentIsNotNull(mainWindowInitializationStage, null, nameof(mainWindowInitializationStage));
            Guard.ArgumentIsNotNull(regionManager, null, nameof(regionManager));
            Guard.ArgumentIsNotNull(visibleWindows, null, nameof(visibleWindows));

            _visibleWindows = visibleWindows;

            _visibleWindows.WindowsListChanged += OnWindowListChanged;

            // These handlers are added before any outside subscriber, so they run first and the
            // flag is already updated when later handlers run.
            NavigatingIntoParentalControl += (o, e) => _isNavigatedInParentalControl = true;
            NavigatingOutOfParentalControl += (o, e) => _isNavigatedInParentalControl = false;

            // The region is looked up by name only once the initialization stage continues, and
            // the lookup is queued to the UI thread.
            mainWindowInitializationStage.ContinueWith(() =>
            {
                Executers.InUiAsync(() =>
                {
                    _mainWindowRegion = regionManager.Regions["InnerMainWindowRegion"];
                    _mainWindowRegionJournal = _mainWindowRegion.NavigationService.Journal;
                    _mainWindowRegion.NavigationService.Navigating += OnNavigatingInRegion;
                });
            });

            // The main window must already exist when this queued action runs.
            Executers.InUiAsync(() =>
            {
                var mainWindow = Application.Current.MainWindow;
                Guard.IsNotNull(mainWindow, $"{nameof(mainWindow)} must be not null.", nameof(mainWindow));
                mainWindow.IsVisibleChanged += (o, e) => OnMainWindowStateChanged();
                mainWindow.StateChanged += (o, e) => OnMainWindowStateChanged();
            });
        }

        public bool IsParentalControlOpenedInMainWindow() => IsOpenedInRegion();

        public bool AreSecondaryWindowsOpened() => SecondaryWindows.Any();

        public bool IsProductSettingsOpenedInMainWindow() => IsOpenedInRegion(ProductSettingsNamespace);

        /// <summary>
        /// Covers the dialog path. For example, the region shows settings, the dialog opens and the
        /// flag is false, so Into is raised and the flag becomes true; when the dialog closes, Out
        /// is raised. While the region itself shows parental control, neither event is raised here,
        /// because region navigation reports that state.
        /// </summary>
        private void OnWindowListChanged(object sender, EventArgs args)
        {
            if (AreSecondaryWindowsOpened()
                && !_isNavigatedInParentalControl
                && !IsOpenedInRegion())
            {
                NavigatingIntoParentalControl(this, EventArgs.Empty);
            }

            if (!AreSecondaryWindowsOpened()
                && _isNavigatedInParentalControl
                && !IsOpenedInRegion())
            {
                NavigatingOutOfParentalControl(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Compares the current entry with the target URI. For example, if the current entry is a
        /// settings URI and the target contains the parental control namespace, Into is raised.
        /// Both checks skip the case where the dialog is open, since the window-list handler has
        /// already reported it.
        /// </summary>
        private void OnNavigatingInRegion(object sender, RegionNavigationEventArgs args)
        {
            var willBeNavigatedInParentalControl = WillBeOpenedInRegion(args);

            if (!IsOpenedInRegion() && willBeNavigatedInParentalControl && !AreSecondaryWindowsOpened())
            {
                NavigatingIntoParentalControl(this, EventArgs.Empty);
            }

            if (IsOpenedInRegion() && !willBeNavigatedInParentalControl && !AreSecondaryWindowsOpened())
            {
                NavigatingOutOfParentalControl(this, EventArgs.Empty);
            }

            // reports

            var willBeNavigatedInReportsMainWindow = WillBeReportsOpenedInRegion(args);

            // Reports transitions are tracked on their own and ignore secondary windows.
            if (!IsReportsOpenedInRegion() && willBeNavigatedInReportsMainWindow)
            {
                NavigatingIntoReportsMainWindow(this, EventArgs.Empty);
            }

            if (IsReportsOpenedInRegion() && !willBeNavigatedInReportsMainWindow)
            {
                NavigatingOutOfReportsMainWindow(this, EventArgs.Empty);
            }
        }

        private void OnMainWindowStateChanged()
        {
            // The direct cast throws InvalidCastException if the main window is not an
            // AppMainWindowContainer.
            var mainWindow = (AppMainWindowContainer)Application.Current.MainWindow;

            Guard.IsNotNull(mainWindow, $"{nameof(mainWindow)} must be not null.", nameof(mainWindow));

            // A hidden or minimized window raises only the not-visible event and stops here.
            if (!mainWindow.IsWindowVisible || mainWindow.WindowState == WindowState.Minimized)
            {
                MainWindowIsNotVisible(this, EventArgs.Empty);
                return;
            }

            if (mainWindow.WindowState != WindowState.Minimized)
            {
                // Both restored events fire if the current URI contains both feature strings.
                if (IsOpenedInRegion())
                {
                    MainWindowRestoredInParentalControl(this, EventArgs.Empty);
                }

                if (IsReportsOpenedInRegion())
                {
                    MainWindowRestoredInReportsMainWindow(this, EventArgs.Empty);
                }
            }
        }

        private bool IsOpenedInRegion() => IsOpenedInRegion(ParentalControlNamespace);

        /// <summary>
        /// The null-conditional chain yields false when the journal or its current entry is null.
        /// </summary>
        private bool IsOpenedInRegion(string featureNamespace) =>
            _mainWindowRegionJournal?.CurrentEntry?.Uri.ToString().Contains(featureNamespace) ?? false;

        private bool WillBeOpenedInRegion(RegionNavigationEventArgs args) =>
            args.Uri.ToString().Contains(ParentalControlNamespace);

        /// <summary>
        /// Only windows of this one dialog type count as secondary windows.
        /// </summary>
        private IEnumerable<VisibleWindow> SecondaryWindows =>
            _visibleWindows.FindWindowsOfType(
                "NorveVia.Kis.UI.ParentalControl.View.Settings.Internet.AddWebsiteToExclusionsDialog");

        private bool IsReportsOpenedInRegion() =>
            _mainWindowRegionJournal?.CurrentEntry?.Uri.ToString().Contains(_reportsMainMindowName) ?? false;

        private bool WillBeReportsOpenedInRegion(RegionNavigationEventArgs args) =>
            args.Uri.ToString().Contains(_reportsMainMindowName);
    }
}
