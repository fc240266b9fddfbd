/*
 * Code-behind for a user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Vpn.VpnIntegration.View
{
    public partial class VpnIntegrationPage : UserControl
    {
        public VpnIntegrationPage()
        {
            InitializeComponent();
        }
    }
}
