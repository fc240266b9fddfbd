/*
 * Code-behind for a XAML list view; the constructor only loads the markup through
 * InitializeComponent and adds no other logic.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.RequestAccess
{
    using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.RequestAccess;

    /// <summary>
    /// Interaction logic for ConnectedDevicesListView.xaml
    /// </summary>
    public partial class ConnectedDevicesListView
    {
        public ConnectedDevicesListView()
        {
            InitializeComponent();
        }
    }
}
