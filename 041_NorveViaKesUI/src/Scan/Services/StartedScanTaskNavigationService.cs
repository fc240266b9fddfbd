using NorveVia.Kes.UI.Scan.ScanTaskManager.View;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Scan.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kes.UI.Scan.Services
{
    /// <summary>
    /// Lets the base service scroll to a started task inside the scan task manager view.
    /// </summary>
    public sealed class StartedScanTaskNavigationService : BaseStartedScanTaskNavigationService
    {
        public StartedScanTaskNavigationService(IPlatformScanTaskManager scanTaskManager, IScanViewLauncher scanViewLauncher,
            ICommonViewFocusStateProvider viewFocusStateProvider, VisibleViewsController visibleViewsController,
            UserActionHandler userActionHandler, IPlatformSettingsManager settingsManager):
            base(scanTaskManager, scanViewLauncher, viewFocusStateProvider, visibleViewsController, userActionHandler, settingsManager)
        {
        }

        /// <summary>
        /// Returns null when that view is not open or cannot scroll to a task.
        /// </summary>
        protected override IScrollableToTask GetViewToScroll()
            => VisibleViewsController.TryFindActiveView(typeof(BBScanTaskManager).FullName) as IScrollableToTask;
    }
}
