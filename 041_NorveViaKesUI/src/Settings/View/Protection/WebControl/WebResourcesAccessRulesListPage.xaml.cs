/*
 * Code-behind for a list page derived from ConfirmationSettingsControl; the constructor only loads
 * its XAML content, and the class adds no members.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl
{
    /// <summary>
    /// Логика взаимодействия для WebResourcesAccessRulesListPage.xaml
    /// </summary>
    public partial class WebResourcesAccessRulesListPage : ConfirmationSettingsControl
    {
        public WebResourcesAccessRulesListPage()
        {
            InitializeComponent();
        }
    }
}
