/*
 * Page control whose constructor just loads the content declared in markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings;

public partial class ComputerUsagePage: UserControl
{
  public ComputerUsagePage()
  {
    InitializeComponent();
  }
}
