using System.Windows.Controls;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.View
{
    /// <summary>
    /// The home device protection page of the main window; its view model is HdpViewModel.
    /// </summary>
    public partial class HdpView : UserControl
    {
        public HdpView()
        {
            InitializeComponent();
        }
    }
}
