/*
 * Brings a just-started scan into view for the user, given the scan's native profile name.
 * ShowUserNotification maps that name to a profile, subscribes a matching local handler to a
 * scan-task-manager event and also calls it at once. Each handler unsubscribes itself once it
 * finds its task and then queues work on the UI thread. That work either scrolls to the task in a
 * view supplied by the subclass through GetViewToScroll, or opens a scan dialog. The context-scan
 * and active-disinfection paths may first bring the main window to the front.
 */
using System;
using System.Linq;
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.UI.Scan.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services.Scan.Common
{
    public abstract class BaseStartedScanTaskNavigationService
    {
        public void ShowUserNotification(string nativeProfileName)
        {
            string name;

            _tracer.TraceInformation($"Service start scan task. Showing user notification for profile: {nativeProfileName}");

            // An unparsable name ends here with only a log entry, and no event is subscribed.
            if (!ProfileNameConverter.TryParseNativeName(nativeProfileName, out var profileName))
            {
                _tracer.TraceError($"can't get ProfileName for {nativeProfileName}. Skip navigation");
            }
            else
            {
                // name is assigned before any handler is subscribed or called. The handlers
                // compare task names against this raw native string, not the parsed profile.
                name = nativeProfileName;

                if (profileName == ProfileName.RemovableScan)
                {
                    // Subscribing before the direct call covers both orders. If the task already
                    // exists, the direct call finds it and unsubscribes; otherwise the event fires
                    // later and retries.
                    _scanTaskManager.RemovableScanStarted += OnRemovableScanStarted;
                    OnRemovableScanStarted();
                }
                else if (profileName == ProfileName.ContextScan)
                {
                    _scanTaskManager.ContextScanStarted += OnContextScanStarted;
                    // Context and custom scans share one handler, so both events are subscribed,
                    // and both are removed together once a match is found.
                    _scanTaskManager.CustomScanStarted += OnContextScanStarted;
                    OnContextScanStarted();
                }
                else if (profileName == ProfileName.ActiveDisinfect)
                {
                    _scanTaskManager.TaskListChanged += OnTaskListChanged;
                    OnTaskListChanged();
                }
                else
                {
                    // Other parsed profiles are logged and ignored without any subscription.
                    _tracer.TraceError($"unsupported profile name for user notification {profileName}. Native profile name is {name}. Skip navigation");
                }
            }

            void OnRemovableScanStarted()
            {
                LiveScanTask currentRemovableScan = _scanTaskManager.RemovableScan;

                // A mismatch, including a null current task, leaves the subscription in place, so
                // the next RemovableScanStarted tries again.
                if (currentRemovableScan?.Name == name)
                {
                    _scanTaskManager.RemovableScanStarted -= OnRemovableScanStarted;
                    Executers.InUiAsync(() => ScrollToScanTaskOrShowDialog(currentRemovableScan));
                }
                else
                {
                    _tracer.TraceInformation($"can't get RemovableScan task for {name}. Wait task for navigation. Current RemovableScan task is {currentRemovableScan?.Name}");
                }
            }

            void OnContextScanStarted()
            {
                // The candidates are ContextScans plus CustomScan, or only CustomScan when
                // ContextScans is null. CustomScan itself may be null, which is why the name match
                // below uses task?.Name.
                LiveScanTask[] tasks = _scanTaskManager.ContextScans?.Concat(new[] { _scanTaskManager.CustomScan })?
                    .ToArray() ?? new[] { _scanTaskManager.CustomScan };

                LiveScanTask scanTask = tasks?.FirstOrDefault(task => task?.Name == name);
                if (scanTask != null)
                {
                    _scanTaskManager.ContextScanStarted -= OnContextScanStarted;
                    _scanTaskManager.CustomScanStarted -= OnContextScanStarted;
                    Executers.InUiAsync(() => ScrollToContextScanTaskOrShowDialog(scanTask));
                }
                else
                {
                    _tracer.TraceInformation($"can't get Context or Custom Scans task for {name}. Wait task for navigation. Current tasks are: {string.Join(", ", tasks?.Select(t => t?.Name) ?? Enumerable.Empty<string>())}");
                }
            }

            void OnTaskListChanged()
            {
                // Unlike the other handlers, this one compares no names. Any present advanced
                // disinfection task is taken as the target.
                if (_scanTaskManager.AdvancedDisinfection.HasValue)
                {
                    _scanTaskManager.TaskListChanged -= OnTaskListChanged;
                    Executers.InUiAsync(() => ScrollToActiveDisinfectTaskOrShowDialog(_scanTaskManager.AdvancedDisinfection.Value));
                }
                else
                {
                    _tracer.TraceInformation($"can't get ActiveDisinfect task. Wait task for navigation.");
                }
            }
        }

        public BaseStartedScanTaskNavigationService(IPlatformScanTaskManager scanTaskManager, IScanViewLauncher scanViewLauncher, ICommonViewFocusStateProvider viewFocusStateProvider, VisibleViewsController visibleViewsController, UserActionHandler userActionHandler, IPlatformSettingsManager settingsManager)
        {
            Guard.ArgumentIsNotNull(scanTaskManager);
            Guard.ArgumentIsNotNull(scanViewLauncher);
            Guard.ArgumentIsNotNull(viewFocusStateProvider);
            Guard.ArgumentIsNotNull(visibleViewsController);
            Guard.ArgumentIsNotNull(userActionHandler);
            Guard.ArgumentIsNotNull(settingsManager);

            _scanTaskManager = scanTaskManager;
            _scanViewLauncher = scanViewLauncher;
            _viewFocusStateProvider = viewFocusStateProvider;
            VisibleViewsController = visibleViewsController;
            _userActionHandler = userActionHandler;
            _applicationSettingsController = settingsManager.ApplicationSettings;

            _tracer = ComponentTracer.Get("Scan", this);
        }

        protected VisibleViewsController VisibleViewsController { get; }

        /// <summary>
        /// Subclasses return the view that can scroll to a task by its native name, or null when
        /// none is available. The result decides both scrolling and whether the main window is
        /// raised.
        /// </summary>
        protected abstract IScrollableToTask GetViewToScroll();

        /// <summary>
        /// After navigating, context and custom scans also report StartCustomScanFromShell to the
        /// user action handler.
        /// </summary>
        private void ScrollToContextScanTaskOrShowDialog(LiveScanTask scanTask)
        {
            ActivateMainWindowIfVisible();
            ScrollToScanTaskOrShowDialog(scanTask);
            _userActionHandler.NotifyOfUserAction(UserAction.StartCustomScanFromShell);
        }

        private void ScrollToScanTaskOrShowDialog(LiveScanTask scanTask)
        {
            // Scrolling is tried only when the scan task manager is both visible and focused. If
            // scrolling fails, control falls through to the dialog path.
            if (_viewFocusStateProvider.IsScanTaskManagerVisibleAndFocused())
            {
                _tracer.TraceInformation($"ScanTaskManager is visible. Try to scroll to {scanTask.ScanTaskType}. Native profile name is {scanTask.Name}");

                bool isScrolled = ScrollToScanTaskInScanTaskManager(scanTask);
                if (isScrolled)
                {
                    _tracer.TraceInformation($"ScanTask is scrolled in ScanTaskManager. ScanTaskType is {scanTask.ScanTaskType}. Native profile name is {scanTask.Name}");
                    return;
                }
            }
            // For removable-drive scans, the dialog is skipped when the show-progress-bar setting
            // is off. A successful scroll above happens regardless of this setting.
            if (scanTask.ScanTaskType == ScanTaskType.RemovablesScan &&
                !_applicationSettingsController.GetSettings().RemovableDrivesScan.ShowProgressBar.Value)
            {
                _tracer.TraceInformation("Progress bar (scan task dialog) is hidden for removables scan");
                return;
            }
            _tracer.TraceInformation($"Show Scan Dialog for {scanTask.ScanTaskType}. Native profile name is {scanTask.Name}");

            _scanViewLauncher.ShowScanDialog(scanTask);
        }

        private bool ScrollToScanTaskInScanTaskManager(LiveScanTask scanTask)
        {
            IScrollableToTask scrollableView = GetViewToScroll();

            // A null view makes the caller fall back to the dialog path.
            if (scrollableView == null)
            {
                _tracer.TraceWarning("ScanTskManager is visible and focused, but it is not possible to get IScrollableToTask from active views");
                return false;
            }

            bool isScrolled = scrollableView.ScrollToTask(scanTask.Name);
            if (!isScrolled)
            {
                _tracer.TraceWarning($"ScanTskManager could not scroll to {scanTask.ScanTaskType}. Native profile name is {scanTask.Name}");
                return false;
            }

            return true;
        }

        private void ScrollToActiveDisinfectTaskOrShowDialog(LiveScanTask scanTask)
        {
            ActivateMainWindowIfVisible();
            ScrollToScanTaskOrShowDialog(scanTask);
        }

        private void ActivateMainWindowIfVisible()
        {
            // The main window is raised only when it is visible and the subclass reports a
            // scrollable view. A hidden main window is left as it is.
            if (VisibleViewsController.IsMainWindowVisible && GetViewToScroll() != null)
            {
                MainWindowToFront();
            }
        }

        private void MainWindowToFront()
        {
            _tracer.TraceInformation("Show MainWindow in front");
            System.Windows.Application.Current.MainWindow.ShowInFront();
        }

        private readonly IPlatformScanTaskManager _scanTaskManager;
        private readonly IScanViewLauncher _scanViewLauncher;
        private readonly ICommonViewFocusStateProvider _viewFocusStateProvider;
        private readonly UserActionHandler _userActionHandler;
        private readonly ComponentTracer _tracer;
        private readonly ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> _applicationSettingsController;
    }
}
