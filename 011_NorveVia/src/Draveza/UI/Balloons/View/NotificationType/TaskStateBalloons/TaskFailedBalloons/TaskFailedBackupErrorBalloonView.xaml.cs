/*
 * Balloon view code-behind that only builds its XAML-declared content and sets no DataContext of
 * its own.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskStateBalloons.TaskFailedBalloons
{
    /// <summary>
    /// Interaction logic for TaskFailedBackupErrorBalloonView.xaml.
    /// </summary>
    public partial class TaskFailedBackupErrorBalloonView : UserControl
    {
        public TaskFailedBackupErrorBalloonView()
        {
            this.InitializeComponent();
        }
    }
}
