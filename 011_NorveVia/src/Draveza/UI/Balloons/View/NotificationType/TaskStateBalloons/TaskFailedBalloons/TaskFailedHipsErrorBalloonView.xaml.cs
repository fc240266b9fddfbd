using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskStateBalloons.TaskFailedBalloons
{
    /// <summary>
    /// Interaction logic for TaskFailedHipsErrorBalloonView.xaml
    /// </summary>
    public partial class TaskFailedHipsErrorBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskFailedHipsErrorBalloonView"/> class.
        /// </summary>
        public TaskFailedHipsErrorBalloonView()
        {
            // No DataContext is set here, so bindings resolve against the one inherited from the
            // host or declared in the XAML.
            this.InitializeComponent();
        }
    }
}
