using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.TaskStateBalloons.OdsTaskCompleted;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskStateBalloons
{
    /// <summary>
    /// Interaction logic for OdsTaskCompletedAutomaticBalloonView.xaml
    /// </summary>
    public partial class OdsTaskCompletedAutomaticBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OdsTaskCompletedAutomaticBalloonView"/> class.
        /// </summary>
        /// <param name="context">ViewModel.</param>
        public OdsTaskCompletedAutomaticBalloonView(OdsTaskStatisticBalloonViewModel context)
        {
            // The context is checked before the component tree is built.
            Guard.ArgumentIsNotNull(context);

            this.InitializeComponent();
            // The view model is the scan statistics model, not a completion-specific type. It is
            // set after loading the XAML so it overrides any markup DataContext.
            this.DataContext = context;
        }
    }
}
