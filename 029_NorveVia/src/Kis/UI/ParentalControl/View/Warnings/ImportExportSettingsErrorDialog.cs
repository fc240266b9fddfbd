/*
 * Error dialog window that only loads its markup when constructed.
 */
using System.Windows;

namespace NorveVia.Kis.UI.ParentalControl.View.Warnings;

public partial class ImportExportSettingsErrorDialog: Window
{
  public ImportExportSettingsErrorDialog()
  {
    InitializeComponent();
  }
}
