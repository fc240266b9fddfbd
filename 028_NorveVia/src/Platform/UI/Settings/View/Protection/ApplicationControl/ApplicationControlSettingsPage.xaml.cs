/*
 * Code-behind for a settings page built on ConfirmationSettingsControl, with no logic beyond
 * loading its XAML markup.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Platform.UI.Settings.View.Protection.ApplicationControl {
    public partial class ApplicationControlSettingsPage : ConfirmationSettingsControl {

        public ApplicationControlSettingsPage() {
            InitializeComponent();
        }
    }
}
