/*
 * Window code-behind whose constructor only loads the layout defined in its markup.
 */
using System.Windows;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings.Applications;

public partial class ApplicationRestrictionsEdit: Window
{
  public ApplicationRestrictionsEdit()
  {
    InitializeComponent();
  }
}
