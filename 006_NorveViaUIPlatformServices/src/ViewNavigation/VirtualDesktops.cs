namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Interop;
    using System.Windows.Threading;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.SystemInfo;
    using NorveVia.UI.Framework.Threading.Timers;

    /// <summary>
    /// Provides positioning of windows in the virtual desktops in Windows 10.
    /// </summary>
    public class VirtualDesktops : IVirtualDesktops
    {
        /// <summary>
        /// The tracer of virtual desktops.
        /// </summary>
        public static ComponentTracer Tracer = ComponentTracer.Get("VirtualDesktops");

        private readonly VisibleWindows _visibleWindows;
        private readonly IdleStateProvider _idleStateProvider;
        private readonly ITimer _timer;
        private readonly bool _isFeatureAvailable;

        private readonly VirtualDesktopManager _virtualDesktopManager = new VirtualDesktopManager();

        /// <summary>
        /// Create a new instance of the <see cref="VirtualDesktops"/>.
        /// </summary>
        /// <param name="visibleWindows">Collection of visible windows.</param>
        /// <param name="idleStateProvider">Provider of inactivity status of the application.</param>
        public VirtualDesktops(VisibleWindows visibleWindows, IdleStateProvider idleStateProvider)
        {
            Guard.ArgumentIsNotNull(visibleWindows, null, nameof(visibleWindows));
            Guard.ArgumentIsNotNull(idleStateProvider, null, nameof(idleStateProvider));

            // On older systems the remaining fields stay unset and the timer is never created;
            // every public member checks this flag before touching them.
            _isFeatureAvailable = Environment.OSVersion.IsWin10OrHigher();

            if (!_isFeatureAvailable)
            {
                return;
            }

            _visibleWindows = visibleWindows;
            _idleStateProvider = idleStateProvider;

            // Every 3 seconds at background priority on the UI thread, flagged windows are pulled
            // onto the current desktop.
            _timer = TimerFactory.CreateOnUi(OnTimer, TimeSpan.FromSeconds(3), DispatcherPriority.Background);
            _timer.Start();

            // Polling pauses while the application is idle and resumes when activity returns.
            idleStateProvider.IdleStarted += (_, _) => _timer.Stop();
            idleStateProvider.IdleStopped += (_, _) => _timer.Start();
        }

        /// <summary>
        /// Gets value that shows whether this feature is available or not.
        /// </summary>
        public bool IsFeatureAvailable => _isFeatureAvailable;

        /// <summary>
        /// Checks whether the specified window is on the current virtual desktop.
        /// </summary>
        /// <param name="windowHandle">Handle of the window to check.</param>
        /// <returns>True if the window is on the current virtual desktop.</returns>
        public bool IsOnActiveDesktop(IntPtr windowHandle)
        {
            if (!_isFeatureAvailable)
            {
                // Without virtual desktop support every window counts as being on the active
                // desktop, so callers take no action.
                return true;
            }

            return _virtualDesktopManager.IsWindowOnCurrentVirtualDesktop(windowHandle);
        }

        /// <summary>
        /// Move the specified window to the current virtual desktop.
        /// </summary>
        /// <param name="window">The window to move.</param>
        public void MoveToActiveDesktop(Window window)
        {
            Guard.ArgumentIsNotNull(window, null, nameof(window));

            if (!_isFeatureAvailable)
            {
                return;
            }

            // A window that has no HWND yet, for example before it is first shown, cannot be moved
            // and is only traced.
            var windowHandle = GetWindowHandle(window);
            if (!windowHandle.HasValue)
            {
                Tracer.TraceError(@$"Cannot get window handle for moving {window.GetType()} on active desktop");
                return;
            }

            // Skipping windows already on the current desktop keeps the 3-second poll from issuing
            // moves for them again.
            if (IsOnActiveDesktop(windowHandle.Value))
            {
                return;
            }

            // Null when the desktop manager cannot report the current desktop; the move is then
            // abandoned.
            var currentDesktopId = _virtualDesktopManager.GetCurrentDesktopId();
            if (!currentDesktopId.HasValue)
            {
                Tracer.TraceError(@$"Cannot move {window.GetType()} to active virtual desktop.");
                return;
            }

            Tracer.TraceInformation(@$"Move {window.GetType()} to virtual desktop {currentDesktopId}");

            _virtualDesktopManager.MoveWindowToDesktop(windowHandle.Value, currentDesktopId.Value);
        }

        /// <summary>
        /// Switch to the virtual desktop of the specified window.
        /// </summary>
        /// <param name="window">The window to switch desktop to its virtual desktop.</param>
        public void SwitchToDesktopOfThisWindow(Window window)
        {
            Guard.ArgumentIsNotNull(window, null, nameof(window));

            if (!_isFeatureAvailable)
            {
                return;
            }

            var windowHandle = GetWindowHandle(window);
            if (!windowHandle.HasValue)
            {
                Tracer.TraceError("Cannot get window handle for switching desktop");
                return;
            }

            if (IsOnActiveDesktop(windowHandle.Value))
            {
                return;
            }

            // Null when the desktop that holds the window cannot be determined; no switch is
            // attempted then.
            var desktopId = GetDesktopOfWindow(windowHandle.Value);
            if (!desktopId.HasValue)
            {
                Tracer.TraceError(@$"Cannot get active virtual desktop for moving {window.GetType()} to it.");
                return;
            }

            _virtualDesktopManager.SwitchDesktop(desktopId.Value);
        }

        private Guid? GetDesktopOfWindow(IntPtr windowHandle)
        {
            return _virtualDesktopManager.GetWindowDesktopId(windowHandle);
        }

        private void OnTimer()
        {
            // Minimized windows are left where they are, so a minimized flagged window stays on
            // its own desktop until it is restored.
            var visibleWindowsControlledByVirtualDesktops = _visibleWindows.FindWindowsOfType<IWindowBehaviorOnVirtualDesktop>()
                                                            .Select(window => window.Window)
                                                            .Where(window => ((IWindowBehaviorOnVirtualDesktop)window).KeepOnActiveDesktop && window.WindowState != WindowState.Minimized);

            foreach (var window in visibleWindowsControlledByVirtualDesktops)
            {
                MoveToActiveDesktop(window);
            }
        }

        private static IntPtr? GetWindowHandle(Window window)
        {
            // FromVisual returns null when the window has no presentation source; a zero handle is
            // treated the same way.
            var hWndSource = (HwndSource)PresentationSource.FromVisual(window);
            if (hWndSource == null || hWndSource.Handle == IntPtr.Zero)
                return null;

            return hWndSource.Handle;
        }
    }
}
