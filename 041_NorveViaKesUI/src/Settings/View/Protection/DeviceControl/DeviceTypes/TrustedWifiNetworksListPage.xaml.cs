/*
 * Code-behind for a WizardPage whose content is declared in XAML and loaded by its constructor.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes
{
    public partial class TrustedWifiNetworksListPage : WizardPage
    {
        public TrustedWifiNetworksListPage()
        {
            InitializeComponent();
        }
    }
}
