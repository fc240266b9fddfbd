using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.WebAntivirus;

/// <summary>
/// The balloon view for its notification; no file gives it a view model.
/// </summary>
public partial class WebAvTaskBalloonView : UserControl
{
    public WebAvTaskBalloonView()
    {
        InitializeComponent();
    }
}
