using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.TaskStateBalloons;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskStateBalloons
{
    /// <summary>
    /// Interaction logic for TasksDisabledBalloonView.xaml
    /// </summary>
    public partial class TasksDisabledBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TasksDisabledBalloonView"/> class.
        /// </summary>
        /// <param name="context">ViewModel.</param>
        public TasksDisabledBalloonView(TasksDisabledBalloonViewModel context)
        {
            // The context is checked before the XAML loads.
            Guard.ArgumentIsNotNull(context);

            this.InitializeComponent();
            // Set after InitializeComponent so this context replaces any DataContext declared in
            // the XAML. The disabled-task bindings all read from it.
            this.DataContext = context;
        }
    }
}
