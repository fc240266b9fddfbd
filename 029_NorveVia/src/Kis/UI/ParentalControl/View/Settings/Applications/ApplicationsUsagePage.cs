/*
 * User control whose constructor only loads its markup-defined content.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings.Applications;

public partial class ApplicationsUsagePage: UserControl
{
  public ApplicationsUsagePage()
  {
    InitializeComponent();
  }
}
