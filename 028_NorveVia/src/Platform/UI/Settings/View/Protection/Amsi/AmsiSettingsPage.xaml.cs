/*
 * Code-behind for a page deriving from ConfirmationSettingsControl; the constructor only builds
 * the XAML-defined tree.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Platform.UI.Settings.View.Protection.Amsi {
    public partial class AmsiSettingsPage : ConfirmationSettingsControl {
        public AmsiSettingsPage() {
            InitializeComponent();
        }
    }
}
