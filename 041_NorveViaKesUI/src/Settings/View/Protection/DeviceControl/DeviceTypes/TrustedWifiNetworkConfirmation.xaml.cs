/*
 * Code-behind for a UserControl with no code beyond the constructor loading its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes
{
    public partial class TrustedWifiNetworkConfirmation : UserControl
    {
        public TrustedWifiNetworkConfirmation()
        {
            InitializeComponent();
        }
    }
}
