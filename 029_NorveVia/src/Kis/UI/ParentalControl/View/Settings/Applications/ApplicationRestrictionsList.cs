/*
 * Window code-behind that only loads its markup through InitializeComponent.
 */
using System.Windows;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings.Applications;

public partial class ApplicationRestrictionsList: Window
{
  public ApplicationRestrictionsList()
  {
    InitializeComponent();
  }
}
