using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.Network
{
    /// <summary>
    /// Settings page that the endpoint navigator opens in the main window; its view model comes
    /// from the view/view-model factory the module registers.
    /// </summary>
    public partial class NetworkSettingsPage : ConfirmationSettingsControl
    {
        public NetworkSettingsPage()
        {
            InitializeComponent();
        }
    }
}
