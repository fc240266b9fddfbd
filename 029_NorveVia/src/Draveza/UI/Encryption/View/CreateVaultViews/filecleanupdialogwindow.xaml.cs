/*
 * Code-behind for a dialog window that only loads its XAML.
 */
using System.Windows;

namespace NorveVia.Kis.UI.Encryption.View.CreateVaultViews;

public partial class FileCleanupDialogWindow : Window
{
    public FileCleanupDialogWindow()
    {
        InitializeComponent();
    }
}
