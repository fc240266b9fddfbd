/*
 * Code-behind for a page derived from ConfirmationSettingsControl; its constructor only loads the
 * XAML content and the class adds no logic.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl
{
    /// <summary>
    /// Логика взаимодействия для WebResourcesAccessRulePage.xaml
    /// </summary>
    public partial class WebResourcesAccessRulePage : ConfirmationSettingsControl
    {
        public WebResourcesAccessRulePage()
        {
            InitializeComponent();
        }
    }
}
