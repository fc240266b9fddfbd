/*
 * Code-behind for the network traffic page; the constructor only builds the UI declared in its
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;


namespace NorveVia.Kis.UI.NetworkMonitor.View
{
    /// <summary>
    /// Interaction logic for NetworkTrafficPage.xaml
    /// </summary>
    public partial class NetworkTrafficPage : UserControl
    {
        public NetworkTrafficPage()
        {
            this.InitializeComponent();
        }
    }
}
