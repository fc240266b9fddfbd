/*
 * Code-behind for a UserControl with no logic of its own; its constructor only loads the
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.FileAntivirus {
    public partial class FileAntivirusAdditionalCompoundSettingsView : UserControl {
        public FileAntivirusAdditionalCompoundSettingsView() {
            InitializeComponent();
        }
    }
}
