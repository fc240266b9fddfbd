/*
 * Code-behind for the machine-time-out-of-sync view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Activation.Common.View;

public partial class MachineTimeNotSynchronized : UserControl
{
  public MachineTimeNotSynchronized()
  {
    InitializeComponent();
  }
}
