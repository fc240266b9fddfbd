/*
 * A settings page built on ConfirmationSettingsControl rather than a plain UserControl, with a
 * constructor that only loads its XAML layout.
 */
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.MailAntivirus
{
    /// <summary>
    /// Interaction logic for AttachmentsFilterActionsPage.xaml
    /// </summary>
    public partial class AttachmentsFilterActionsPage : ConfirmationSettingsControl
    {
        /// <summary>
        /// The base-class constructor runs before this body, as it always does in C#.
        /// </summary>
        public AttachmentsFilterActionsPage()
        {
            // Loads the page's markup.
            InitializeComponent();
        }
    }
}
