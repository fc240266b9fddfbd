/*
 * Page control; the constructor only loads its content from markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings.Internet;

public partial class InternetUsagePage: UserControl
{
  public InternetUsagePage()
  {
    InitializeComponent();
  }
}
