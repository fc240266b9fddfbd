/*
 * Code-behind for an activation error view that only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Activation.Common.View;

public partial class ActivationError : UserControl
{
  public ActivationError()
  {
    InitializeComponent();
  }
}
