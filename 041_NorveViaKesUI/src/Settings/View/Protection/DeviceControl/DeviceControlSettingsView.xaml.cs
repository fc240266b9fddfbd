/*
 * Code-behind for a XAML view; the constructor only loads its markup through InitializeComponent.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl
{
    /// <summary>
    /// DeviceControlSettingsView.xaml
    /// </summary>
    public partial class DeviceControlSettingsView
    {
        public DeviceControlSettingsView()
        {
            InitializeComponent();
        }
    }
}
