/*
 * Supplies the base started-task navigation service with the view it should scroll to a task in.
 * That view is the active ScanTaskManager view, looked up by its full type name in
 * VisibleViewsController.
 */
using System.Windows;
using NorveVia.Kis.UI.Scan.View;
using NorveVia.Kis.UI.Scan.ViewModel;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.UpdateCenter.Services;
using NorveVia.Platform.UI.Scan.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UxDataFlow;
using NorveVia.UI.Framework.Validation;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.Scan;
public sealed class StartedScanTaskNavigationService : BaseStartedScanTaskNavigationService
{
    /// <summary>
    /// All dependencies are passed straight to the base class; this class adds no state of its own.
    /// </summary>
    public StartedScanTaskNavigationService(IPlatformScanTaskManager scanTaskManager, IScanViewLauncher scanViewLauncher, ICommonViewFocusStateProvider viewFocusStateProvider, 
        VisibleViewsController visibleViewsController, UserActionHandler userActionHandler, IPlatformSettingsManager settingsManager)
        : base(scanTaskManager, scanViewLauncher, viewFocusStateProvider, visibleViewsController, userActionHandler, settingsManager)
    {
    }

    protected override IScrollableToTask? GetViewToScroll()
    {
        // Returns null when no such view is active or when the view does not implement
        // IScrollableToTask, because a failed as cast yields null.
        return VisibleViewsController.TryFindActiveView(typeof(ScanTaskManager).FullName!) as IScrollableToTask;
    }
}
