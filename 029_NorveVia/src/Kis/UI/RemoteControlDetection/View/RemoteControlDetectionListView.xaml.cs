/*
 * Code-behind for the list view control; it only runs InitializeComponent to load its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.RemoteControlDetection.View
{
  public partial class RemoteControlDetectionListView : UserControl
  {
    public RemoteControlDetectionListView()
    {
      InitializeComponent();
    }
  }
}
