/*
 * A WPF user control whose constructor just loads the element tree declared in its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.Firewall
{
    /// <summary>
    /// Interaction logic for FirewallNetworksGroupEdit.xaml
    /// </summary>
    public partial class FirewallNetworksGroupEdit : UserControl
    {
        public FirewallNetworksGroupEdit()
        {
            // Elements named in the XAML stay null until this call returns.
            InitializeComponent();
        }
    }
}
