/*
 * Folder node with an explicit id and full path, placed under a given parent. ParentId is copied
 * from the parent's NodeId at construction, and Name is derived once from the path. The node
 * starts checked, with a Folder icon keyed by its full path.
 */
using NorveVia.UI.Core.LongNameIO;
using NorveVia.Pure.RestoreTool.ViewModel.Icons;
using JetBrains.Annotations;

namespace NorveVia.Pure.RestoreTool.ViewModel.FilesTree
{
    // Используем в качестве корневого узла, которому нужно проставить имя
    public sealed class SemiRootItemViewModel : TreeItemViewModel
    {
        public SemiRootItemViewModel(
            [NotNull] TreeItemViewModel parent,
            [NotNull] RestoreFilesTreeViewModel filesTree,
            long id,
            [NotNull] string fullPath) : base(parent, filesTree)
        {
            NodeId = id;
            ParentId = parent.NodeId;
            FullPath = fullPath;
            // Must follow the FullPath assignment, because DisplayPath reads FullPath, with the
            // long-path prefix removed.
            Name = LongPathDirectory.GetDirectoryName(DisplayPath);
        }

        public override ulong Size => 0;

        public override uint Versions => 0;

        public override long NodeId { get; }

        public override long ParentId { get; }

        public override TreeItemType ItemType => TreeItemType.Folder;

        /// <summary>
        /// Using the full path as the icon key lets each folder resolve its own icon.
        /// </summary>
        public override string IconKey => FullPath;

        public override IconType IconType { get; set; } = IconType.Folder;

        public override string Name { get; }

        [NotNull]
        internal override string FullPath { get; }

        protected override bool? IsSelfChecked { get; set; } = true;
    }
}
