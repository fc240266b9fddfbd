/*
 * Code-behind for the network activity list; the constructor calls InitializeComponent and adds no
 * behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Core.Visuals.Controls.DialogHeader;
using NorveVia.Kis.UI.NetworkMonitor.View.Management;

namespace NorveVia.Kis.UI.NetworkMonitor.View
{
  /// <summary>
  /// Interaction logic for NetworkActivityList.xaml
  /// </summary>
  public partial class NetworkActivityList : UserControl
  {
    public NetworkActivityList()
    {
      this.InitializeComponent();
    }
  }
}
