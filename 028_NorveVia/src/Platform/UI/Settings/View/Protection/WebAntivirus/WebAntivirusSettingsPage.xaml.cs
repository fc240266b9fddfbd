/*
 * A settings page built on ConfirmationSettingsControl that adds nothing beyond loading its XAML.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Platform.UI.Settings.View.Protection.WebAntivirus
{
    /// <summary>
    /// Interaction logic for WebAntivirusSettingsPage.xaml
    /// </summary>
    public partial class WebAntivirusSettingsPage : ConfirmationSettingsControl
    {
        public WebAntivirusSettingsPage()
        {
            // Runs after the base constructor and fills the page from its markup.
            InitializeComponent();
        }
    }
}
