/*
 * Code-behind for a list row control; it only runs InitializeComponent to load its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.RemoteControlDetection.View
{
  public partial class RemoteControlDetectionListItem : UserControl
  {
    public RemoteControlDetectionListItem()
    {
      InitializeComponent();
    }
  }
}
