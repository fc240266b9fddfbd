/*
 * Keeps the proxy authorization window in the bottom-right corner of the scaled work area, ten
 * units in from each edge. Placement is manual. It is computed once the monitoring service is
 * initialized and again on every DPI or screen resolution change.
 */
using System.Windows;
using NorveVia.UI.Framework.UiKit.Windows;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.UI.Platform.Views.Proxy.View;

public partial class ProxyAuthorizationView : Window, IWindowBehaviorOnVirtualDesktop
{
    private WindowScreenMonitoringService _windowService;
    private const int Offset = 10;

    public ProxyAuthorizationView()
    {
        InitializeComponent();

        WindowStartupLocation = WindowStartupLocation.Manual;

        // Hooking up in Loaded means layout has run, so ActualWidth and ActualHeight are real
        // values when placement uses them.
        Loaded += (_, _) =>
        {
            _windowService = WindowScreenMonitoringService.GetInstance(this);
            _windowService.WindowDpiChanged += (_, _) =>
                AdjustWindowPosition();
            _windowService.ScreenResolutionChanged += (_, _) =>
                AdjustWindowPosition();
            _windowService.WhenInitialized(() => AdjustWindowPosition());
        };
    }

    public bool KeepOnActiveDesktop { get; } = true;

    private void AdjustWindowPosition()
    {
        var scaledWorkArea = _windowService.GetScaledWorkArea();
        // Example: a 1920-wide work area starting at 0 and a 400-wide window give Left = 0 + 1920 - 400 - 10 = 1510.
        Left = scaledWorkArea.Left + scaledWorkArea.Width - ActualWidth - Offset;
        // The same rule applies vertically: a 1080-high area and a 300-high window give Top = 0 +
        // 1080 - 300 - 10 = 770.
        Top = scaledWorkArea.Top + scaledWorkArea.Height - ActualHeight - Offset;
    }
}
