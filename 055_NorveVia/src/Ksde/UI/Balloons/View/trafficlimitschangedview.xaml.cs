/*
 * Builds the traffic-limits-changed balloon from its markup and uses the supplied view model as
 * its binding source.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;

    public partial class TrafficLimitsChangedView : UserControl
    {
        public TrafficLimitsChangedView(TrafficLimitsChangedViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
