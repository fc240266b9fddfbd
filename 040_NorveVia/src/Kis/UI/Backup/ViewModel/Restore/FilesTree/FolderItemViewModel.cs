using System.Linq;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    /// <summary>
    /// Folder item reusing file loading; its icon is keyed by full path, while a file's icon is
    /// keyed by its extension type.
    /// </summary>
    public class FolderItemViewModel : FileItemViewModel
    {
        public override IconType IconType { get; set; } = IconType.Folder;

        public FolderItemViewModel(RestoreFileInfo fileInfo, TreeItemViewModel parent, RestoreFilesTreeViewModel filesTree)
            : base(fileInfo, parent, filesTree)
        {
        }

        public override TreeItemType ItemType => TreeItemType.Folder;

        public override string IconKey => FullPath;

        /// <summary>
        /// If the folder has children and all of them are deleted, then this folder will be marked as deleted
        /// as well (but one can restore any dir as is if necessary). A folder without children is not marked
        /// as deleted because of its children, as a single dir may never have been backuped in earlier periods
        /// i.e. it should not be visually marked as deleted while actually it was not.
        /// </summary>
        protected override bool CountIsDeleted() => base.CountIsDeleted() ||
                                                    (Children.Any() && Children.All(c => c.IsDeleted));
    }
}
