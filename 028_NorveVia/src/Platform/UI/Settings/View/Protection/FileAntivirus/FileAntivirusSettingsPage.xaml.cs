/*
 * Code-behind for a settings page derived from ConfirmationSettingsControl, holding no logic
 * beyond loading its XAML.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Platform.UI.Settings.View.Protection.FileAntivirus {
    public partial class FileAntivirusSettingsPage : ConfirmationSettingsControl {
        public FileAntivirusSettingsPage() {
            InitializeComponent();
        } 
    }
}
