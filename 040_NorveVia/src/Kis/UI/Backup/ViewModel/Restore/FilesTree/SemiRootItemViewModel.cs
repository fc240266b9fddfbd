using NorveVia.UI.Core.LongNameIO;

using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;
namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    /// <summary>
    /// This class to be used in combination with expanded tree items. It is used to visualize directories
    /// having partially checked folder hierarchies (and also when some of folders in hierarchy have
    /// self unchecked state). Tree should be able to display directory top-down, but when we have a selection
    /// consisting of two separate nodes in different folders hierarchies, their common parent is '/' directory
    /// that is not necessary a root folder (e.g. in case when root folder is "C:\testfolder"). We still
    /// need to display that directory node between items that correspond to root folder ("testfolder")
    /// and two above nodes.
    /// </summary>
    public sealed class SemiRootItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Id and path are supplied by the caller rather than taken from a stored file; the parent
        /// must not be null because its node id becomes the parent id.
        /// </summary>
        public SemiRootItemViewModel(
            TreeItemViewModel parent, RestoreFilesTreeViewModel filesTree, long id, string fullPath)
            : base(parent, filesTree)
        {
            NodeId = id;
            ParentId = parent.NodeId;
            FullPath = fullPath;
            // The name is taken from the display path, so it follows how the path is shown rather
            // than the raw full path.
            Name = LongPathDirectory.GetDirectoryName(DisplayPath);
        }

        public override IconType IconType { get; set; } = IconType.Folder;

        public override ulong Size => 0u;

        public override uint Versions => 0u;

        public override long NodeId { get; }

        public override long ParentId { get; }

        public override TreeItemType ItemType => TreeItemType.Folder;

        public override string IconKey => FullPath;

        public override string Name { get; }

        public override string FullPath { get; }

        /// <summary>
        /// Starts checked and keeps any tri-state value, since no stored file backs this node.
        /// </summary>
        protected override bool? IsSelfChecked { get; set; } = true;
    }
}
