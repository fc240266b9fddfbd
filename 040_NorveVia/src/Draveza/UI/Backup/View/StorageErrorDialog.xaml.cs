/*
 * Storage error dialog whose constructor only loads the layout defined in XAML.
 */
namespace NorveVia.Kis.UI.Backup.View;

public sealed partial class StorageErrorDialog
{
    public StorageErrorDialog()
    {
        InitializeComponent();
    }
}
