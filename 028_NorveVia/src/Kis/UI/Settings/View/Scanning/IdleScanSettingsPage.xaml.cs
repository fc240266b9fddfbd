using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.Scanning
{
    /// <summary>
    /// Settings page of one scan kind (ScanningSettingsPage lists them); the Kes and Kis modules register it with
    /// its view model through the view/view-model factory.
    /// </summary>
    public partial class IdleScanSettingsPage : ConfirmationSettingsControl
    {
        public IdleScanSettingsPage()
        {
            InitializeComponent();
        }
    }
}
