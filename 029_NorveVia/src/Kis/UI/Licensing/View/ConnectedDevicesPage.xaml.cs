using System.Windows.Controls;

namespace NorveVia.Kis.UI.Licensing.View
{
    public partial class ConnectedDevicesPage : UserControl
    {
        public ConnectedDevicesPage()
        {
            this.InitializeComponent();
        }
    }
}
