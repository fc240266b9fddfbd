/*
 * Code-behind for a XAML page; the constructor just calls InitializeComponent to load the markup,
 * and nothing more.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.TrustedDevices
{
    using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Settings;
    
    /// <summary>
    /// TrustedDevicesPage.xaml
    /// </summary>
    public partial class TrustedDevicesPage
    {
        public TrustedDevicesPage()
        {
            InitializeComponent();
        }
    }
}
