/*
 * Tells a usage controller whether this process is showing any UI. It acquires usage under the
 * process id once any visible or minimized window exists, and releases it when none remain. The
 * constructor stores the process id, subscribes to window-list changes and then queues a first
 * check on the UI thread. Each check runs on the UI thread, and a flag makes acquire and release
 * alternate.
 */
#region

using System;
using System.Diagnostics;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
#endregion

namespace NorveVia.Kis.UI.Services.UiSession
{
  public sealed class UiSessionNotifier
  {
    /// <summary>
    /// Use IUiSessionsUsageController controller for tracking how many UI process are currently visible and active.
    /// </summary>
    /// <param name="controller">An instance of the IUiSessionsUsageController</param>
    /// <param name="visibleViewController">An instance of the IVisibleViewsController to track currently visible UI windows.</param>
    public UiSessionNotifier(IUiSessionsUsageController controller, IVisibleViewsController visibleViewController)
    {
      Guard.ArgumentIsNotNull(controller, null, nameof(controller));
      Guard.ArgumentIsNotNull(visibleViewController, null, nameof(visibleViewController));

      _controller = controller;
      _visibleViewController = visibleViewController;

      using (Process process = Process.GetCurrentProcess())
      {
        // Only the id is kept, because the Process object is disposed when the using block ends.
        this._pid = process.Id;
        this._visibleViewController.VisibleWindowsChanged += OnWindowListChanged;

        //Initializing the controller in UI thread to be able to check the windows.
        Trace.TraceInformation("Initializing UiSessionNotifier");
        // The first check is queued rather than called directly, because NotifyController asserts
        // the UI thread and the constructor may run on another thread.
        Executers.InUiAsync(() => NotifyController());
      }
    }

    private void OnWindowListChanged(object sender, EventArgs e)
    {
      // This calls NotifyController directly, so the change event must be raised on the UI thread
      // or the assertion fails.
      NotifyController();
    }

    private void NotifyController()
    {
      Guard.AssertIsUiThread();

      // Minimized windows count as in use, so minimizing the last window does not release usage.
      if (_visibleViewController.VisibleWindows.Any() || _visibleViewController.MinimizedWindows.Any())
      {
        if (!this._acquired)
        {
          Trace.TraceInformation("Acquiring usage");
          this._acquired = true;
          this._controller.AcquireUsage(_pid);
        }
      }
      else
      {
        if (this._acquired)
        {
          Trace.TraceInformation("Releasing usage");
          this._acquired = false;
          this._controller.ReleaseUsage(_pid);
        }
      }

      Trace.TraceInformation("Controller notified");
    }

    private readonly IVisibleViewsController _visibleViewController;
    private readonly int _pid;
    private readonly IUiSessionsUsageController _controller;
    /// <summary>
    /// This is true between an AcquireUsage and its matching ReleaseUsage, and it is read and
    /// written only on the UI thread.
    /// </summary>
    private bool _acquired = false;
    private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiNotifications);
  }
}
