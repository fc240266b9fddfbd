/*
 * Code-behind for the network monitor view; the constructor just loads the content declared in
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.Controls.TabPage;


namespace NorveVia.Kis.UI.NetworkMonitor.View
{
   /// <summary>
  /// Interaction logic for NetworkMonitorView.xaml
  /// </summary>
  public partial class NetworkMonitorView : UserControl
  {
    public NetworkMonitorView()
    {
      this.InitializeComponent();
    }
  }
}
