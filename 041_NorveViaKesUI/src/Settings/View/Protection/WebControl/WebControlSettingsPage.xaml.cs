/*
 * Code-behind for a ConfirmationSettingsControl page; the constructor only builds the XAML content
 * through InitializeComponent and adds nothing else.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl
{
    /// <summary>
    /// Логика взаимодействия для WebControlSettingsPage.xaml
    /// </summary>
    public partial class WebControlSettingsPage : ConfirmationSettingsControl
    {
        public WebControlSettingsPage()
        {
            InitializeComponent();
        }
    }
}
