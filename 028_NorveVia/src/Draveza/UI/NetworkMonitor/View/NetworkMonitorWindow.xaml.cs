using System.Windows;

namespace NorveVia.Kis.UI.NetworkMonitor.View
{
  /// <summary>
  /// Interaction logic for NetworkMonitorWindow.xaml
  /// </summary>
  public partial class NetworkMonitorWindow : Window
    {
        public NetworkMonitorWindow()
        {
            // Loads the markup-defined window content. There is no further setup here.
            this.InitializeComponent();
        }
  }
}
