using System.Windows.Controls;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.View.Panels
{
    /// <summary>
    /// The page of one home network device; its view model is HdpDevicePageViewModel.
    /// </summary>
    public partial class HdpDeviceDetailInfoPanel : UserControl
    {
        public HdpDeviceDetailInfoPanel()
        {
            InitializeComponent();
        }
    }
}
