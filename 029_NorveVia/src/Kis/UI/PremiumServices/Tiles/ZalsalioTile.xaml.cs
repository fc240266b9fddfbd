/*
 * Code-behind for a tile control that only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PremiumServices.Tiles
{
  public partial class ZalsalioTile : UserControl
  {
    public ZalsalioTile()
    {
      InitializeComponent();
    }
  }
}
