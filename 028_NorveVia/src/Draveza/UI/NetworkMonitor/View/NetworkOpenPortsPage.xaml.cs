/*
 * Code-behind for the open ports page; the constructor calls InitializeComponent and adds no logic
 * of its own.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Core.Visuals.Controls.DialogHeader;

namespace NorveVia.Kis.UI.NetworkMonitor.View
{
    /// <summary>
  /// Interaction logic for NetworkOpenPortsPage.xaml
  /// </summary>
  public partial class NetworkOpenPortsPage : UserControl
  {
    public NetworkOpenPortsPage()
    {
      this.InitializeComponent();
    }
  }
}
