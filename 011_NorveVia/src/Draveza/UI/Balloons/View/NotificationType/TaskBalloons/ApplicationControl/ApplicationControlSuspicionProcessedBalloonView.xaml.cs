using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskBalloons.ApplicationControl;

/// <summary>
/// The balloon view for its notification; no file gives it a view model.
/// </summary>
public partial class ApplicationControlSuspicionProcessedBalloonView : UserControl
{
    public ApplicationControlSuspicionProcessedBalloonView()
    {
        InitializeComponent();
    }
}
