using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskStateBalloons.TaskFailedBalloons
{
    /// <summary>
    /// Interaction logic for TaskFailedParentalControlErrorBalloonView.xaml
    /// </summary>
    public partial class TaskFailedParentalControlErrorBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskFailedParentalControlErrorBalloonView"/> class.
        /// </summary>
        public TaskFailedParentalControlErrorBalloonView()
        {
            // No view model is injected. Bindings use the DataContext inherited from the parent
            // element or any declared in the markup.
            this.InitializeComponent();
        }
    }
}
