using System.Windows.Controls;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Tile.View
{
    /// <summary>
    /// The device monitor tile on the protection and smart home pages.
    /// </summary>
    public partial class DeviceMonitorTile : UserControl
    {
        public DeviceMonitorTile()
        {
            InitializeComponent();
        }
    }
}
