/*
 * Settings page control that just loads its markup on construction.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings;

public partial class SettingsPage: UserControl
{
  public SettingsPage()
  {
    InitializeComponent();
  }
}
