/*
 * Code-behind for a wizard page: it derives from WizardPage, and its constructor calls the base
 * constructor and then loads the page's XAML markup.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes
{
    /// <summary>
    /// Interaction logic for BluetoothDeviceSettings.xaml
    /// </summary>
    public partial class BluetoothDeviceSettings: WizardPage
    {
        /// <inheritdoc />
        public BluetoothDeviceSettings()
            : base()
        {
            this.InitializeComponent();
        }
    }
}
