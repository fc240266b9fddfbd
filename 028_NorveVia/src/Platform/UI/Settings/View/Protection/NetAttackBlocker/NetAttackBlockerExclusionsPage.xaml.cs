/*
 * A settings page derived from ConfirmationSettingsControl with no code of its own beyond loading
 * its XAML, so its behaviour is declared in that markup and in the base class.
 */
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.NetAttackBlocker
{
    /// <summary>
    /// Interaction logic for NetAttackBlockerExclusionsPage.xaml
    /// </summary>
    public partial class NetAttackBlockerExclusionsPage : ConfirmationSettingsControl
    {
        public NetAttackBlockerExclusionsPage()
        {
            // Must stay in the constructor so that the page shows its content.
            InitializeComponent();
        }
    }
}
