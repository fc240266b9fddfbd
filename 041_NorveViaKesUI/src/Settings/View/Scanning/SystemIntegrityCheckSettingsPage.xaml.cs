/*
 * Code-behind for a settings page derived from ConfirmationSettingsControl; the constructor only
 * builds its XAML content, and the class declares no other members.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Scanning
{
    /// <summary>
    /// Логика взаимодействия для SystemIntegrityCheckSettingsPage.xaml
    /// </summary>
    public partial class SystemIntegrityCheckSettingsPage : ConfirmationSettingsControl
    {
        public SystemIntegrityCheckSettingsPage()
        {
            InitializeComponent();
        }
    }
}
