/*
 * Hosts the VPN-connection-unavailable balloon and insists on a non-null view model.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;
    using NorveVia.UI.Framework.Guards;

    public partial class VpnConnectionUnavailableView : UserControl
    {
        public VpnConnectionUnavailableView(VpnConnectionUnavailableViewModel vpnConnectionUnavailableViewModel)
        {
            Guard.ArgumentIsNotNull(vpnConnectionUnavailableViewModel, nameof(vpnConnectionUnavailableViewModel));

            // The data context is set before InitializeComponent, so bindings resolved during
            // markup loading see the view model immediately.
            DataContext = vpnConnectionUnavailableViewModel;
            InitializeComponent();
        }
    }
}
