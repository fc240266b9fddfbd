using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.ProductIntegration;

/// <summary>
/// The balloon view for its notification; no file gives it a view model.
/// </summary>
public partial class SafeKidsInstallerDownloadFailedBalloonView : UserControl
{
    public SafeKidsInstallerDownloadFailedBalloonView()
    {
        InitializeComponent();
    }
}
