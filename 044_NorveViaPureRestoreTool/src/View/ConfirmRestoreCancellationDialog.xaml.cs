/*
 * Code-behind for a yes/no confirmation dialog whose two button handlers report the user's choice
 * through DialogResult.
 */
using System.Windows;

namespace NorveVia.Pure.RestoreTool.View;

/// <summary>
/// Interaction logic for ConfirmRestoreCancellationDialog.xaml
/// </summary>
public partial class ConfirmRestoreCancellationDialog
{
    public ConfirmRestoreCancellationDialog()
    {
        InitializeComponent();
    }

    private void OnYes(object sender, RoutedEventArgs e)
    {
        // Setting DialogResult before Close makes ShowDialog return true to the caller.
        DialogResult = true;
        Close();
    }

    private void OnNo(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
        Close();
    }
}
