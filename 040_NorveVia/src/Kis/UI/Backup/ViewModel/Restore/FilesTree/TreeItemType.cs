/*
 * Kinds of node in the restore files tree: the root, a folder or a file.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    public enum TreeItemType
    {
        Root,
        Folder,
        File
    }
}
