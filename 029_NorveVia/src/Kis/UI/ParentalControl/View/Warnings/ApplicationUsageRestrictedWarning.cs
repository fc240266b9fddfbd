/*
 * Warning window whose mouse-press handler lets the user drag it around.
 */
using System.Windows;
using System.Windows.Input;

namespace NorveVia.Kis.UI.ParentalControl.View.Warnings;

public partial class ApplicationUsageRestrictedWarning: Window
{
  public ApplicationUsageRestrictedWarning()
  {
    InitializeComponent();
  }
  
  /// <summary>
  /// The button state is checked because WPF's DragMove requires the left mouse button to be
  /// pressed.
  /// </summary>
  private void MouseLeft(object sender, MouseButtonEventArgs e)
  {
    // Begin dragging the window
    if (Mouse.LeftButton == MouseButtonState.Pressed)
      DragMove();
  }
}
