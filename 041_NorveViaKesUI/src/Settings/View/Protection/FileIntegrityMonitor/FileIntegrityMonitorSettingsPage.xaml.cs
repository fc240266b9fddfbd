/*
 * Code-behind of another XAML page on the same base class, adding no logic beyond loading its
 * markup.
 */
using System.Windows;
using NorveVia.Kes.Settings.View.Rules;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.FileIntegrityMonitor
{
    public partial class FileIntegrityMonitorSettingsPage : ConfirmationSettingsControl
    {
        public FileIntegrityMonitorSettingsPage()
        {
            InitializeComponent();
        }
    }
}
