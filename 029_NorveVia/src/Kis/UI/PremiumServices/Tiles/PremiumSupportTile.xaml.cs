/*
 * Code-behind for a tile control; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PremiumServices.Tiles
{
  public partial class PremiumSupportTile : UserControl
  {
    public PremiumSupportTile()
    {
      InitializeComponent();
    }
  }
}
