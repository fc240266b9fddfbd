/*
 * Opens the hard drive health monitor screens. Some are shown as pages in the main window, with
 * the drive id passed as a navigation parameter. Others open as separate windows whose view models
 * are resolved from the Unity container with constructor parameter overrides. The three navigation
 * services are resolved lazily on first use, so constructing the launcher resolves none of them.
 * Selecting a drive tile takes two steps: navigate to the performance page, then, in a queued
 * UI-thread action, find the active page and scroll to the tile once it has loaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.View;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel.Cloud;
using NorveVia.Kis.UI.HardDriveHealthMonitor.View;
using NorveVia.Kis.UI.PerformanceTools.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Services
{
    /// <inheritdoc cref="IHardDriveHealthMonitorViewLauncher"/>
    public sealed class HardDriveHealthMonitorViewLauncher : IHardDriveHealthMonitorViewLauncher
    {
        public HardDriveHealthMonitorViewLauncher(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));

            // The tracer is created before any Show method can run, because every path that logs
            // reads it.
            Tracer = ComponentTracer.Get("Performance", this);
            _container = container;

            // Each Lazy wrapper defers Resolve until a Show method first reads Value. After that,
            // the resolved service is reused by this instance.
            _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
            _visibleViewsController = new Lazy<VisibleViewsController>(container.Resolve<VisibleViewsController>);
        }

        /// <inheritdoc cref="IHardDriveHealthMonitorViewLauncher.ShowHardDriveHealthMonitor"/>
        public void ShowHardDriveHealthMonitor()
        {
            // Passes an empty drive id through the selected-item path. That path still navigates
            // to the performance page and calls the scroll with the empty id.
            ShowHardDriveHealthMonitorSelectedItem(string.Empty);
        }

        /// <inheritdoc cref="IHardDriveHealthMonitorViewLauncher.ShowHardDriveHealthMonitorDetailedReport"/>
        public void ShowHardDriveHealthMonitorDetailedReport(string driveId)
        {
            var showParams = new Dictionary<string, string>
            {
                {"driveId", driveId}
            };

            // The drive id travels as the single "driveId" navigation parameter, with no null
            // check on this path.
            _navigationInMainWindow.Value.ShowInMainWindow<HardDriveHealthMonitorDetailedReportView>(showParams);
        }


        /// <inheritdoc cref="IHardDriveHealthMonitorViewLauncher.ShowHardDriveHealthMonitorSelectedItem"/>
        public void ShowHardDriveHealthMonitorSelectedItem([NotNull] string driveId)
        {
            // Null is rejected here, before any navigation happens. An empty string passes.
            Guard.ArgumentIsNotNull(driveId, nameof(driveId));

            Tracer.TraceInformation($"ShowHardDriveHealthMonitorSelectedItem: driveId='{driveId}'");

            // Navigation is requested first. The page lookup below is queued on the UI thread, so
            // it runs after this call returns rather than inline.
            _navigationInMainWindow.Value.ShowInMainWindow<PerformancePage>();
            Executers.InUiAsync(() =>
            {
                var performancePageType = typeof(PerformancePage);
                // Active views are looked up by the page type's full name, not by the type itself.
                var performanceView = _visibleViewsController.Value.TryFindActiveView(performancePageType.FullName);
                if (performanceView is PerformancePage view)
                {
                    if (view.IsLoaded)
                    {
                        Tracer.TraceInformation($"ShowHardDriveHealthMonitorSelectedItem: view is loaded driveId='{driveId}'");
                        view.ScrollToHdhmTile(driveId);
                    }
                    else
                    {
                        Tracer.TraceInformation($"ShowHardDriveHealthMonitorSelectedItem: view is not loaded driveId='{driveId}'");
                        // This handler fires once. When the page raises Loaded it scrolls to the
                        // tile and then unsubscribes itself, so a later reload of the same page
                        // does not scroll again. It captures driveId from the outer call.
                        void viewLoadeduiHandler(object sender, RoutedEventArgs e)
                        {
                            view.ScrollToHdhmTile(driveId);
                            view.Loaded -= viewLoadeduiHandler;
                        }
                        view.Loaded += viewLoadeduiHandler;
                    }
                }
                else
                {
                    // Reached when no active view has that name, or when the view found is not a
                    // PerformancePage.
                    Guard.Fail(performancePageType.FullName + " not found.");
                }
            });
        }

        /// <inheritdoc cref="IHardDriveHealthMonitorViewLauncher.ShowHardDriveHealthMonitorHistory"/>
        public void ShowHardDriveHealthMonitorHistory(string driveId)
        {
            var showParams = new Dictionary<string, string>
            {
                {"driveId", driveId}
            };

            _navigationInMainWindow.Value.ShowInMainWindow<HardDriveHealthMonitorHistoryView>(showParams);
        }

        /// <inheritdoc cref="IHardDriveHealthMonitorViewLauncher.ShowHardDriveHealthMonitorBackupWizard"/>
        public void ShowHardDriveHealthMonitorBackupWizard(string driveId)
        {
            // The factory lambda runs only when the window launcher invokes it. The override is
            // matched by the view model constructor parameter name "badDriveId", so renaming that
            // parameter breaks the match.
            _windowLauncher.Value.ShowWindow<HardDriveHealthMonitorBackupWindow, HardDriveHealthMonitorBackupMainViewModel>(
                () => _container.Resolve<HardDriveHealthMonitorBackupMainViewModel>(new ParameterOverrides
                {
                    { "badDriveId", driveId }
                }));
        }

        /// <inheritdoc cref="IHardDriveHealthMonitorViewLauncher.ShowHardDriveHealthMonitorBackupSuccess"/>
        public void ShowHardDriveHealthMonitorBackupSuccess(string path)
        {
            // Success and failure share the same window and view model. Only the isSuccess
            // override differs: true here, false in the failure method.
            _windowLauncher.Value.ShowWindow<LocalBackupFinishedWindow, LocalBackupFinishedViewModel>(
                    () => _container.Resolve<LocalBackupFinishedViewModel>(new ParameterOverrides
                    {
                        { "path", path },
                        { "isSuccess", true }
                    }));
        }

        /// <inheritdoc cref="IHardDriveHealthMonitorViewLauncher.ShowHardDriveHealthMonitorBackupFailure"/>
        public void ShowHardDriveHealthMonitorBackupFailure(string path)
        {
            _windowLauncher.Value.ShowWindow<LocalBackupFinishedWindow, LocalBackupFinishedViewModel>(
                    () => _container.Resolve<LocalBackupFinishedViewModel>(new ParameterOverrides
                    {
                        { "path", path },
                        { "isSuccess", false }
                    }));
        }

        /// <inheritdoc cref="IHardDriveHealthMonitorViewLauncher.ShowHardDriveHealthMonitorCloudBackupFailedItems"/>
        public void ShowHardDriveHealthMonitorCloudBackupFailedItems(IBackupTaskController controller)
        {
            // The backup task controller reaches the view model through the constructor parameter
            // override named "controller".
            _windowLauncher.Value.ShowWindow<CloudBackupFailedItemsWindow, CloudBackupFailedItemsViewModel>(
                    () => _container.Resolve<CloudBackupFailedItemsViewModel>(new ParameterOverrides
                    {
                        { "controller", controller }
                    }));
        }

        /// <summary>
        /// Kept so the factory lambdas can resolve view models with per-call parameter overrides.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly Lazy<VisibleViewsController> _visibleViewsController;
        private readonly ComponentTracer Tracer;
    }
}
