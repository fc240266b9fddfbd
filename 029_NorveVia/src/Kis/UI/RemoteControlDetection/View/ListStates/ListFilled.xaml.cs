/*
 * Code-behind that only loads its XAML-defined layout through InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.RemoteControlDetection.View.ListStates
{
  public partial class ListFilled : UserControl
  {
    public ListFilled()
    {
      InitializeComponent();
    }
  }
}
