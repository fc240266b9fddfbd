/*
 * Pins the request window to the bottom-right corner of the scaled work area, Offset units from
 * each edge. The window is positioned once monitoring is initialized and again whenever DPI or
 * screen resolution changes. The monitoring service is fetched only after the window has loaded.
 */
using System.Windows;

using NorveVia.UI.Framework.UiKit.Windows;

namespace NorveVia.Kart.UI.Requests.View;

public sealed partial class RequestWindow
{
    private const int Offset = 10;
    private WindowScreenMonitoringService? _windowService;

    public RequestWindow()
    {
        InitializeComponent();

        Loaded += (_, _) =>
        {
            _windowService = WindowScreenMonitoringService.GetInstance(this);
            _windowService.WindowDpiChanged += (_, _) => AdjustWindowPosition();
            _windowService.ScreenResolutionChanged += (_, _) => AdjustWindowPosition();
            _windowService.WhenInitialized(() => AdjustWindowPosition());
        };
    }

    private void AdjustWindowPosition()
    {
        // Before Loaded the service is still null, so no position is set.
        if (_windowService is not null)
        {
            var workArea = _windowService.GetScaledWorkArea();
            // For example, Left 0, Width 1920 and ActualWidth 400 give 0 + 1920 − 400 − 10 = 1510.
            Left = workArea.Left + workArea.Width - ActualWidth - Offset;
            Top = workArea.Top + workArea.Height - ActualHeight - Offset;
        }
    }
}
