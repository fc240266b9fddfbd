/*
 * Code-behind for the network activity page; the constructor only builds the XAML-defined layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.NetworkMonitor.View
{
    /// <summary>
    /// Interaction logic for NetworkActivityPage.xaml
    /// </summary>
    public partial class NetworkActivityPage : UserControl
    {
        public NetworkActivityPage()
        {
            InitializeComponent();
        }
    }
}
