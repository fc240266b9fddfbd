/*
 * Builds the VPN-connection-established balloon from its markup and sets the supplied view model
 * as the data context its bindings use.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows;
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;

    public partial class VpnConnectionEstablishedView : UserControl
    {
        public VpnConnectionEstablishedView(VpnConnectionEstablishedViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
