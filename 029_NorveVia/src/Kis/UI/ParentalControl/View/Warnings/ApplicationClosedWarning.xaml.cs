/*
 * Code-behind for a warning window that loads its XAML and moves the window while the user drags
 * it with the left mouse button.
 */
using System.Windows;
using System.Windows.Input;

namespace NorveVia.Kis.UI.ParentalControl.View.Warnings
{
    /// <summary>
    /// Interaction logic for ApplicationClosedWarning.xaml
    /// </summary>
    public partial class ApplicationClosedWarning : Window
    {
        public ApplicationClosedWarning()
        {
            InitializeComponent();
        }

        private void MouseLeft(object sender, MouseButtonEventArgs e)
        {
            // Window.DragMove requires the left button to be down, so this check comes before it.
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
