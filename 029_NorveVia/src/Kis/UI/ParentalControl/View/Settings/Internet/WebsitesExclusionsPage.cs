/*
 * Window code-behind; the constructor simply loads its markup-defined content.
 */
using System.Windows;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings.Internet;

public partial class WebsitesExclusionsPage: Window
{
  public WebsitesExclusionsPage()
  {
    InitializeComponent();
  }
}
