/*
 * Hosts the VPN-reconnecting balloon. The constructor rejects a null view model, loads the markup,
 * and then makes the view model the source for its bindings.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;
    using NorveVia.UI.Framework.Guards;

    public partial class VpnReconnectingStartedView : UserControl
    {
        public VpnReconnectingStartedView(VpnReconnectingStartedViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
