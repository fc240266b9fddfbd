using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskStateBalloons.TaskFailedBalloons
{
    /// <summary>
    /// Interaction logic for TaskFailedSystemErrorBalloonView.xaml.
    /// </summary>
    public partial class TaskFailedSystemErrorBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskFailedSystemErrorBalloonView"/> class.
        /// </summary>
        public TaskFailedSystemErrorBalloonView()
        {
            // No DataContext is assigned, so the view relies on the one inherited from its host or
            // declared in the XAML.
            this.InitializeComponent();
        }
    }
}
