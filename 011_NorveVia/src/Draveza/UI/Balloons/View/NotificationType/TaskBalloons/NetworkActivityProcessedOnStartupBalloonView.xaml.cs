using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskBalloons;

/// <summary>
/// The balloon view for its notification; no file gives it a view model.
/// </summary>
public partial class NetworkActivityProcessedOnStartupBalloonView : UserControl
{
    public NetworkActivityProcessedOnStartupBalloonView()
    {
        InitializeComponent();
    }
}
