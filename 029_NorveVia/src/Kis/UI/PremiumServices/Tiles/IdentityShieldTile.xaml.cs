/*
 * Code-behind for a tile control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PremiumServices.Tiles
{
  public sealed partial class IdentityShieldTile : UserControl
  {
    public IdentityShieldTile()
    {
      InitializeComponent();
    }
  }
}
