/*
 * Code-behind for a ConfirmationSettingsControl subclass; its content comes from XAML, which the
 * constructor loads.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Settings.UserControls;


namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.ConnectionBuses
{
    public partial class ConnectionBusesList : ConfirmationSettingsControl
    {
        public ConnectionBusesList()
        {
            InitializeComponent();
        }
    }
}
