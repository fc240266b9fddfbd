using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.VpnBalloons
{
    /// <summary>
    /// Interaction logic for AdaptiveScenarioRedirectionView.xaml.
    /// </summary>
    public partial class AdaptiveScenarioRedirectionView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdaptiveScenarioRedirectionView"/> class.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        public AdaptiveScenarioRedirectionView(AdaptiveScenarioRedirectionViewModel viewModel)
        {
            this.InitializeComponent();
            // The view model is not checked for null. If it is null, DataContext stays null and
            // the bindings show fallback values rather than the constructor failing.
            this.DataContext = viewModel;
        }
    }
}
