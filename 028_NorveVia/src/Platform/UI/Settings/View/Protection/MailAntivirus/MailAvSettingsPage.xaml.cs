/*
 * A ConfirmationSettingsControl subclass whose constructor simply loads its XAML layout.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Platform.UI.Settings.View.Protection.MailAntivirus
{
    /// <summary>
    /// Interaction logic for MailAvSettingsPage.xaml
    /// </summary>
    public partial class MailAvSettingsPage : ConfirmationSettingsControl
    {
        public MailAvSettingsPage()
        {
            // Loads the markup after the base constructor has run.
            InitializeComponent();
        }
    }
}
