/*
 * Code-behind of a XAML page deriving from ConfirmationSettingsControl; its constructor only loads
 * the markup.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.FileIntegrityMonitor
{
    public partial class EditRulePage : ConfirmationSettingsControl
    {
        public EditRulePage()
        {
            InitializeComponent();
        }
    }
}
