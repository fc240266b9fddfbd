/*
 * Code-behind for a settings page derived from ConfirmationSettingsControl; its constructor only
 * loads the XAML content, and all other behavior comes from the base class.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl
{
    /// <summary>
    /// Логика взаимодействия для WebControlAdvancedSettingsPage.xaml
    /// </summary>
    public partial class WebControlAdvancedSettingsPage : ConfirmationSettingsControl
    {
        public WebControlAdvancedSettingsPage()
        {
            InitializeComponent();
        }
    }
}
