using NorveVia.UI.Core.LongNameIO;
using System;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    /// <summary>
    /// semi-root is one-level path which should be always displayed in tree.
    /// Semi-root is not a container (container=file=folder),
    /// it's not restore. 
    /// 
    /// Imagine that we have such paths to restore:
    ///  c\t1.file
    ///  c\d1
    ///  c\d2
    ///  
    /// So, c is a semiroot, which is always displayed.
    /// 
    /// semiroot contains at least 1 or several containers.
    /// 
    /// </summary>
    public sealed class SemiRootItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// The parent must be non-null, because its NodeId is read here.
        /// </summary>
        public SemiRootItemViewModel(TreeItemViewModel parent, RestoreFilesTreeViewModel filesTree, long id, string fullPath) : base(parent, filesTree)
        {
            NodeId = id;
            ParentId = parent.NodeId;
            FullPath = fullPath;
            // The name is taken from the display path, which is computed from the full path set
            // just above.
            Name = LongPathDirectory.GetDirectoryName(DisplayPath);
        }

        public override UInt64 Size => 0;

        public override uint Versions => 0;

        public override long NodeId { get; }

        public override long ParentId { get; }

        public override TreeItemType ItemType => TreeItemType.Folder;

        public override Icons.IconType IconType { get; set; } = Icons.IconType.Folder;

        public override string IconKey => FullPath;

        /// <summary>
        /// Starts checked. It holds its own state, since it has no file behind it.
        /// </summary>
        protected override bool? IsSelfChecked { get; set; } = true;
        public override String Name { get; }
        public override String FullPath { get; }
    }
}
