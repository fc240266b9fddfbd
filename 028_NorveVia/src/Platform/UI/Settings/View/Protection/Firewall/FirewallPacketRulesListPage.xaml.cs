/*
 * Code-behind for a UserControl with no logic beyond loading its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.Firewall {
    public partial class FirewallPacketRulesListPage : UserControl {
        public FirewallPacketRulesListPage() {
            InitializeComponent(); 
        }
    }
}
