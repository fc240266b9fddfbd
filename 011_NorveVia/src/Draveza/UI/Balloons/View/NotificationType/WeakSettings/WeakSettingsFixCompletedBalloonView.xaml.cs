using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.WeakSettings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.WeakSettings
{
    /// <summary>
    /// Interaction logic for WeakSettingsFixCompletedBalloonView.xaml
    /// </summary>
    public partial class WeakSettingsFixCompletedBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WeakSettingsFixCompletedBalloonView"/> class.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        public WeakSettingsFixCompletedBalloonView(WeakSettingsFixCompletedBalloonViewModel viewModel)
        {
            // The view model is checked before InitializeComponent, so nothing is built without
            // one.
            Guard.ArgumentIsNotNull(viewModel);
            this.InitializeComponent();
            // Assigned after the XAML is loaded so the passed view model replaces any DataContext
            // set in markup. The bindings for the completed fix read from it.
            this.DataContext = viewModel;
        }
    }
}
