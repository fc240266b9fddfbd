/*
 * Specializes the file item for directories. It uses folder icon and item types, keys icons by
 * full path, and can count as deleted because of its children.
 */
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;
using System;
using System.Linq;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    public class FolderItemViewModel : FileItemViewModel
    {
        public FolderItemViewModel(RestoreFileInfo fileInfo, TreeItemViewModel parent, RestoreFilesTreeViewModel filesTree) : base(fileInfo, parent, filesTree)
        {
        }

        public override IconType IconType { get; set; } = IconType.Folder;

        public override TreeItemType ItemType => TreeItemType.Folder;

        // for folders - iconKey is fullPath, so it's unique
        public override string IconKey => FullPath;

        /// <summary>
        /// Needs at least one child, because All is true on an empty list. An empty folder is
        /// deleted only if its own record says so.
        /// </summary>
        protected override Boolean CountIsDeleted() => base.CountIsDeleted() || (Children.Any() && Children.All(c => c.IsDeleted));
    }
}
