/*
 * Dialog for connecting an existing backup copy; its constructor only loads the XAML markup.
 */
namespace NorveVia.Kis.UI.Backup.View.Restore;

public sealed partial class ConnectExistingBackupCopyDialog
{
    public ConnectExistingBackupCopyDialog()
    {
        InitializeComponent();
    }
}
