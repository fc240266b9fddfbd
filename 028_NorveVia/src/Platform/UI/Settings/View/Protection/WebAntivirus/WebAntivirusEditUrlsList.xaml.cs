/*
 * A ConfirmationSettingsControl subclass whose constructor only loads the layout declared in its
 * XAML.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Platform.UI.Settings.View.Protection.WebAntivirus
{
    /// <summary>
    /// Interaction logic for WebAntivirusEditUrlsList.xaml
    /// </summary>
    public partial class WebAntivirusEditUrlsList : ConfirmationSettingsControl
    {
        public WebAntivirusEditUrlsList()
        {
            // Named elements exist only after this call.
            InitializeComponent();
        }
    }
}
