using System.Windows;

namespace NorveVia.Platform.UI.Settings.View.Protection.Firewall
{
    /// <summary>
    /// Interaction logic for FirewallNetworks.xaml
    /// </summary>
    public partial class FirewallNetworks : Window
    {
        public FirewallNetworks()
        {
            // Builds the window's content from its layout before the window is shown.
            InitializeComponent();
        }
    }
}
