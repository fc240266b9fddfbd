/*
 * Code-behind for a page built on ConfirmationSettingsControl; the constructor only loads the
 * page's markup.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor
{
    /// <summary>
    /// Interaction logic for RulesListPage.xaml
    /// </summary>
    public sealed partial class RulesListPage : ConfirmationSettingsControl
    {
        public RulesListPage()
        {
            InitializeComponent();
        }
    }
}
