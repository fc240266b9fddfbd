/*
 * Code-behind for a XAML page whose constructor only loads its markup through InitializeComponent,
 * adding no other behaviour.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.TrustedDevices
{
    using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Settings;

    /// <summary>
    /// TrustedDevicePage.xaml
    /// </summary>
    public partial class TrustedDevicePage
    {
        public TrustedDevicePage()
        {
            InitializeComponent();
        }
    }
}
