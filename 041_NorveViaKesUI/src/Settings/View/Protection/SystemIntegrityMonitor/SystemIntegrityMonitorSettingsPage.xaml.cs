/*
 * Code-behind for a settings page built on ConfirmationSettingsControl; its only logic is loading
 * its markup in the constructor.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor
{
    /// <summary>
    /// Interaction logic for SystemIntegrityMonitorSettingsPage.xaml
    /// </summary>
    public sealed partial class SystemIntegrityMonitorSettingsPage : ConfirmationSettingsControl
    {
        public SystemIntegrityMonitorSettingsPage()
        {
            InitializeComponent();
        }
    }
}
