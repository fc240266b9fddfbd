/*
 * A dialog derived from InteractivityDialog that loads its XAML when constructed and does no other
 * setup.
 */
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.NetAttackBlocker
{
    /// <summary>
    /// Interaction logic for IpAddressInteractivityDialog.xaml
    /// </summary>
    public partial class IpAddressInteractivityDialog : InteractivityDialog
    {
        public IpAddressInteractivityDialog()
        {
            // Builds the dialog's element tree.
            InitializeComponent();
        }
    }
}
