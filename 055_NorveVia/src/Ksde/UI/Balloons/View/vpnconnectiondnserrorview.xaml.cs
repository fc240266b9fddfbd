/*
 * Hosts the VPN DNS-error balloon. It rejects a null view model before loading the markup, then
 * binds the markup to that view model.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;
    using NorveVia.UI.Framework.Guards;

    public partial class VpnConnectionDnsErrorView : UserControl
    {
        public VpnConnectionDnsErrorView(VpnConnectionDnsErrorViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));

            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
