using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.TaskStateBalloons;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskStateBalloons.TaskFailedBalloons
{
    /// <summary>
    /// Interaction logic for TaskFailedBalloonView.xaml
    /// </summary>
    public partial class TaskFailedBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskFailedBalloonView"/> class.
        /// </summary>
        /// <param name="context">ViewModel.</param>
        public TaskFailedBalloonView(TaskFailedBalloonViewModel context)
        {
            // The context is checked before InitializeComponent.
            Guard.ArgumentIsNotNull(context);

            this.InitializeComponent();
            // Assigned after loading the XAML so the passed context takes precedence over any
            // markup DataContext. The failed-task bindings resolve against it.
            this.DataContext = context;
        }
    }
}
