using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using Microsoft.Win32;

namespace NorveVia.UI.Framework.UiKit.Windows
{
    /// <summary>
    /// Follows the screen of one window: the window's DPI (and the one it started with) and changes
    /// of it, and changes of the display settings. One instance serves each window; it stops
    /// listening when the window closes.
    /// </summary>
    public sealed class WindowScreenMonitoringService
    {
        private static readonly ConditionalWeakTable<Window, WindowScreenMonitoringService> Instances = new ConditionalWeakTable<Window, WindowScreenMonitoringService>();

        private readonly Window _window;

        private WindowScreenMonitoringService(Window window)
        {
            _window = window;
            OriginDpi = WindowDpi;
            if (OriginDpi == null)
            {
                window.SourceInitialized += (_, _) => OriginDpi ??= WindowDpi;
            }

            window.DpiChanged += OnDpiChanged;
            SystemEvents.DisplaySettingsChanged += OnDisplaySettingsChanged;
            window.Closed += (_, _) => SystemEvents.DisplaySettingsChanged -= OnDisplaySettingsChanged;
        }

        public event WindowDpiChangedEventHandler WindowDpiChanged;

        public event EventHandler ScreenResolutionChanged;

        public static Dpi DefaultDpi => Dpi.Default;

        /// <summary>
        /// The DPI of the primary screen.
        /// </summary>
        public static Dpi SystemDpi
        {
            get
            {
                try
                {
                    using var graphics = Graphics.FromHwnd(IntPtr.Zero);
                    return new Dpi(graphics.DpiX, graphics.DpiY);
                }
                catch (Exception e) when (e is PlatformNotSupportedException or TypeInitializationException or DllNotFoundException)
                {
                    return Dpi.Default;
                }
            }
        }

        /// <summary>
        /// The window's DPI now; null until the window has a screen.
        /// </summary>
        public Dpi WindowDpi =>
            PresentationSource.FromVisual(_window) == null
                ? null
                : new Dpi(VisualTreeHelper.GetDpi(_window).PixelsPerInchX, VisualTreeHelper.GetDpi(_window).PixelsPerInchY);

        /// <summary>
        /// The window's DPI when it first had a screen.
        /// </summary>
        public Dpi OriginDpi { get; private set; }

        /// <summary>
        /// True once the window has a screen and its origin DPI is known.
        /// </summary>
        public bool IsInitialized => OriginDpi != null;

        /// <summary>
        /// The work area of the window's screen, in device pixels.
        /// </summary>
        public Rect WorkArea
        {
            get
            {
                var area = System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(_window).Handle).WorkingArea;
                return new Rect(area.X, area.Y, area.Width, area.Height);
            }
        }

        /// <summary>
        /// Runs the action once the service is initialized: now, or when the window gets its screen.
        /// </summary>
        public void WhenInitialized(Action action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            if (IsInitialized)
            {
                action();
                return;
            }

            EventHandler handler = null;
            handler = (_, _) =>
            {
                _window.SourceInitialized -= handler;
                OriginDpi ??= WindowDpi;
                action();
            };
            _window.SourceInitialized += handler;
        }

        /// <summary>
        /// The work area of the window's screen, in device-independent units at the window's DPI.
        /// </summary>
        public Rect GetScaledWorkArea()
        {
            var dpi = WindowDpi ?? OriginDpi ?? Dpi.Default;
            var area = WorkArea;
            return new Rect(area.X / dpi.ScaleX, area.Y / dpi.ScaleY, area.Width / dpi.ScaleX, area.Height / dpi.ScaleY);
        }

        public static WindowScreenMonitoringService GetInstance(Window window) =>
            Instances.GetValue(window ?? throw new ArgumentNullException(nameof(window)), w => new WindowScreenMonitoringService(w));

        private void OnDpiChanged(object sender, DpiChangedEventArgs e) =>
            WindowDpiChanged?.Invoke(this, new DpiChangedEventArguments(
                new Dpi(e.OldDpi.PixelsPerInchX, e.OldDpi.PixelsPerInchY),
                new Dpi(e.NewDpi.PixelsPerInchX, e.NewDpi.PixelsPerInchY)));

        private void OnDisplaySettingsChanged(object sender, EventArgs e) =>
            _window.Dispatcher.BeginInvoke(new Action(() => ScreenResolutionChanged?.Invoke(this, EventArgs.Empty)));
    }
}
