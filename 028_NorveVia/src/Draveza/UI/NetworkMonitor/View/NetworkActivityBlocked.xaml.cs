/*
 * Code-behind for the blocked network activity view; it only loads the XAML-declared content.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.NetworkMonitor.View
{
    /// <summary>
  /// Interaction logic for NetworkActivityBlocked.xaml
  /// </summary>
  public partial class NetworkActivityBlocked : UserControl
  {
    public NetworkActivityBlocked()
    {
      this.InitializeComponent();
    }
  }
}
