/*
 * A WPF user control whose only code loads its XAML layout when it is constructed.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.Firewall
{
    /// <summary>
    /// Interaction logic for FirewallNetworksEdit.xaml
    /// </summary>
    public partial class FirewallNetworksEdit : UserControl
    {
        public FirewallNetworksEdit()
        {
            // Without this call the control would show none of the content declared in its markup.
            InitializeComponent();
        }
    }
}
