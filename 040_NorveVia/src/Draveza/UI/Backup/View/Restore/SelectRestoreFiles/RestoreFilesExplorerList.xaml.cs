/*
 * List part of the restore files explorer; the constructor only initializes its XAML.
 */
namespace NorveVia.Kis.UI.Backup.View.Restore.SelectRestoreFiles;

public sealed partial class RestoreFilesExplorerList
{
    public RestoreFilesExplorerList()
    {
        InitializeComponent();
    }
}
