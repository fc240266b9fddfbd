using System.Windows;

namespace NorveVia.Kis.UI.Settings.View.Network
{
    public partial class MonitoredPortsWindow : Window
    {
        public MonitoredPortsWindow()
        {
            InitializeComponent();
        }
    }
}
