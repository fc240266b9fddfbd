using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskBalloons.Updater;

/// <summary>
/// The balloon view for its notification; no file gives it a view model.
/// </summary>
public partial class UpdaterTaskFinishedBalloonView : UserControl
{
    public UpdaterTaskFinishedBalloonView()
    {
        InitializeComponent();
    }
}
