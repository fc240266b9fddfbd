using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.VpnBalloons
{
    /// <summary>
    /// Interaction logic for AdaptiveScenarioProhibitedLocationView.xaml.
    /// </summary>
    public partial class AdaptiveScenarioProhibitedLocationView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdaptiveScenarioProhibitedLocationView"/> class.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        public AdaptiveScenarioProhibitedLocationView(AdaptiveScenarioProhibitedLocationViewModel viewModel)
        {
            this.InitializeComponent();
            // There is no null check here, unlike the guarded views. A null view model leaves
            // DataContext null, and the bindings fall back to their defaults instead of failing
            // construction.
            this.DataContext = viewModel;
        }
    }
}
