/*
 * Code-behind for a page built on ConfirmationSettingsControl; the constructor only loads the
 * page's markup.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor
{
    /// <summary>
    /// Interaction logic for EditRulePage.xaml
    /// </summary>
    public sealed partial class EditRulePage : ConfirmationSettingsControl
    {
        public EditRulePage()
        {
            InitializeComponent();
        }
    }
}
