/*
 * Loads the VPN-protection-disabled balloon's markup and sets the given view model as the data
 * context for its bindings.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;

    public partial class VpnProtectionDisabledView : UserControl
    {
        public VpnProtectionDisabledView(VpnProtectionDisabledViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
