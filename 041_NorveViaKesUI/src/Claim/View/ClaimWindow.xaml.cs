/*
 * Code-behind for the claim window; it only loads the window's XAML-defined content.
 */
using System.Windows;

namespace NorveVia.Kes.UI.Claim.View
{
  public partial class ClaimWindow : Window
  {
    public ClaimWindow()
    {
      InitializeComponent();
    }
  }
}
