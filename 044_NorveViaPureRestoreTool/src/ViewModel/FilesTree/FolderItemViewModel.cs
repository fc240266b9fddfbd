/*
 * Turns a directory entry into a folder item. Its full path becomes the icon key, and its icon
 * kind starts as Folder but can be changed.
 */
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.Pure.RestoreTool.ViewModel.Icons;

namespace NorveVia.Pure.RestoreTool.ViewModel.FilesTree;

public class FolderItemViewModel(
    RestoreFileInfo fileInfo,
    TreeItemViewModel parent,
    RestoreFilesTreeViewModel filesTree) : FileItemViewModel(fileInfo, parent, filesTree)
{
    public override TreeItemType ItemType => TreeItemType.Folder;

    public override string IconKey => FullPath;

    public override IconType IconType { get; set; } = IconType.Folder;

    protected override bool CountIsDeleted()
    {
        // Any() is needed because All is true on an empty list; a folder with no children counts
        // as deleted only when its own info says so.
        return base.CountIsDeleted() || (Children.Any() && Children.All(c => c.IsDeleted));
    }
}
