/*
 * Code-behind for a tile control; its constructor only loads the XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PremiumServices.Tiles
{
  public partial class RemoteControlDetectionTile : UserControl
  {
    public RemoteControlDetectionTile()
    {
      InitializeComponent();
    }
  }
}
