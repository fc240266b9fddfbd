/*
 * Code-behind for the failed UCP connection view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Activation.Common.View;

public partial class UcpConnectionFailed : UserControl
{
  public UcpConnectionFailed()
  {
    InitializeComponent();
  }
}
