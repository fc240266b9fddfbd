/*
 * Code-behind for a plain UserControl; its constructor only builds the tree declared in XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.FileAntivirus {
    public partial class FileAntivirusAdvancedSettingsPage : UserControl {
        public FileAntivirusAdvancedSettingsPage() {
            InitializeComponent();
        }
    }
}
