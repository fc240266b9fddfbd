/*
 * Code-behind for a yes/no confirmation window whose two click handlers set DialogResult to true
 * or false and then close the window.
 */
using System.Windows;

namespace NorveVia.Kis.UI.Common.Dialogs
{
    /// <summary>
    /// Interaction logic for RebootConfirmationDialog.xaml
    /// </summary>
    public partial class RebootConfirmationDialog : Window
    {
	    public RebootConfirmationDialog()
	    {
		    InitializeComponent();
	    }

	    private void OnYes(object sender, RoutedEventArgs e)
	    {
		    // Once a result is set, later clicks return early, so the first answer wins. Setting
		    // DialogResult throws if the window was not opened with ShowDialog.
		    if (DialogResult != null) { return; }

		    DialogResult = true;
		    e.Handled = true;

		    Close();
	    }

	    private void OnNo(object sender, RoutedEventArgs e)
	    {
		    if (DialogResult != null) { return; }

		    DialogResult = false;
		    e.Handled = true;
		    Close();
	    }
    }
}
