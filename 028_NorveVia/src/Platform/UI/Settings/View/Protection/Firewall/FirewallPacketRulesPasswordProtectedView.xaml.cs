/*
 * Code-behind for a UserControl whose only work is loading its XAML-defined tree.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.Firewall {
    public partial class FirewallPacketRulesPasswordProtectedView : UserControl {
        public FirewallPacketRulesPasswordProtectedView() {
            InitializeComponent();
        }
    }
}
