/*
 * A ConfirmationSettingsControl subclass whose constructor does nothing but load its XAML markup.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Platform.UI.Settings.View.Protection.NetAttackBlocker
{
    /// <summary>
    /// Interaction logic for NetAttackBlockerSettingsPage.xaml
    /// </summary>
    public partial class NetAttackBlockerSettingsPage : ConfirmationSettingsControl
    {
        public NetAttackBlockerSettingsPage()
        {
            // Builds the element tree from the markup.
            InitializeComponent();
        }
    }
}
