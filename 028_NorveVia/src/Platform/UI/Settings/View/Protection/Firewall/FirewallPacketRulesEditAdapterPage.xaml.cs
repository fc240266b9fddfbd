/*
 * A WPF user control whose code only loads its XAML, so everything the page shows is declared in
 * that markup.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.Firewall
{
    /// <summary>
    /// Interaction logic for FirewallPacketRulesEditAdapterPage.xaml
    /// </summary>
    public partial class FirewallPacketRulesEditAdapterPage : UserControl
    {
        public FirewallPacketRulesEditAdapterPage()
        {
            // Must run before any code touches elements named in the markup.
            InitializeComponent();
        }
    }
}
