/*
 * Code-behind for a dialog window that does nothing beyond loading its XAML layout in the
 * constructor.
 */
using System.Windows;

namespace NorveVia.Kis.UI.ParentalControl.View.Warnings
{
    /// <summary>
    /// Interaction logic for ApplicationAddingErrorDialog.xaml
    /// </summary>
    public partial class ApplicationAddingErrorDialog : Window
    {
        public ApplicationAddingErrorDialog()
        {
            InitializeComponent();
        }
    }
}
