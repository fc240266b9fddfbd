/*
 * Code-behind for a window; construction only loads the window's XAML content.
 */
using System.Windows;

namespace NorveVia.Kis.UI.Encryption.View.CreateVaultViews;

public partial class VaultCreatedReportDialogWindow : Window
{
    public VaultCreatedReportDialogWindow()
    {
        InitializeComponent();
    }
}
