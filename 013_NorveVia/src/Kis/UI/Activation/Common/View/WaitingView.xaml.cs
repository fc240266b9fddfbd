/*
 * Code-behind for the waiting view; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Activation.Common.View;

public partial class WaitingView : UserControl
{
  public WaitingView()
  {
    InitializeComponent();
  }
}
