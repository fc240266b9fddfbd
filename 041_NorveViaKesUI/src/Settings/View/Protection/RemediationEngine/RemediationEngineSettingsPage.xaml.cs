/*
 * Code-behind for a settings page built on ConfirmationSettingsControl; its only logic is loading
 * its markup in the constructor.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.RemediationEngine
{
    /// <summary>
    ///     Interaction logic for RemediationEngineSettingsPage.xaml
    /// </summary>
    public partial class RemediationEngineSettingsPage : ConfirmationSettingsControl
    {
        public RemediationEngineSettingsPage()
        {
            InitializeComponent();
        }
    }
}
