using System.Windows;

namespace NorveVia.Kis.UI.Settings.View.Network
{
    public partial class DnsOverHttpsServersWindow : Window
    {
        public DnsOverHttpsServersWindow()
        {
            InitializeComponent();
        }
    }
}
