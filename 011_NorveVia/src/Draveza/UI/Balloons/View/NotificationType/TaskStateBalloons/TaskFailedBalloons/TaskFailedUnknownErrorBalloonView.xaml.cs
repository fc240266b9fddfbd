using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskStateBalloons.TaskFailedBalloons
{
    /// <summary>
    /// Interaction logic for TaskFailedUnknownErrorBalloonView.xaml
    /// </summary>
    public partial class TaskFailedUnknownErrorBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskFailedUnknownErrorBalloonView"/> class.
        /// </summary>
        public TaskFailedUnknownErrorBalloonView()
        {
            // No DataContext is set here. Bindings resolve against the one inherited from the
            // hosting element or declared in the markup.
            this.InitializeComponent();
        }
    }
}
