/*
 * A page derived from ConfirmationSettingsControl whose construction consists of loading its XAML
 * markup.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Platform.UI.Settings.View.Protection.WebAntivirus
{
    /// <summary>
    /// Interaction logic for WebAntivirusRuleEditPage.xaml
    /// </summary>
    public partial class WebAntivirusRuleEditPage : ConfirmationSettingsControl
    {
        public WebAntivirusRuleEditPage()
        {
            // Builds the markup's element tree.
            InitializeComponent();
        }
    }
}
