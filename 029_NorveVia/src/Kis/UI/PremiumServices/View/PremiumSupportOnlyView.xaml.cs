/*
 * Code-behind for a view control; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PremiumServices.View
{
  public partial class PremiumSupportOnlyView : UserControl
  {
    public PremiumSupportOnlyView()
    {
      InitializeComponent();
    }
  }
}
