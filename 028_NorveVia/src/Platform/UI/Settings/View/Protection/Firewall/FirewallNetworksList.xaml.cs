/*
 * A WPF user control whose content all comes from its XAML, because the constructor adds no logic
 * beyond loading that markup.
 */
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Framework.UiKit.Controls;
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.Firewall
{
    /// <summary>
    /// Interaction logic for FirewallNetworksList.xaml
    /// </summary>
    public partial class FirewallNetworksList : UserControl
    {
        public FirewallNetworksList()
        {
            // Builds the markup's element tree.
            InitializeComponent();
        }
    }
}
