using System.Windows;

namespace NorveVia.Kis.UI.Settings.View.Network
{
    public partial class MonitoredApplicationsWindow : Window
    {
        public MonitoredApplicationsWindow()
        {
            InitializeComponent();
        }
    }
}
