/*
 * Code-behind for a page control; its constructor only loads the XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PremiumServices.View
{
  public sealed partial class PremiumIdentityShieldPage : UserControl
  {
    public PremiumIdentityShieldPage()
    {
      InitializeComponent();
    }
  }
}
