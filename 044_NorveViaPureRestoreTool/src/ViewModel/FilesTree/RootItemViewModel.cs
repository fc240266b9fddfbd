/*
 * Invisible top node of the restore files tree. It has no parent, an empty name and path element,
 * zero size and versions, NodeId -1 and ParentId -2, and it starts checked. Any check-state change
 * that reaches it also raises a bulk check-state event on the tree.
 */
using NorveVia.Pure.RestoreTool.ViewModel.Icons;
using JetBrains.Annotations;

namespace NorveVia.Pure.RestoreTool.ViewModel.FilesTree
{
    // Используем в качестве корневого узла
    public sealed class RootItemViewModel : TreeItemViewModel
    {
        public RootItemViewModel([NotNull] RestoreFilesTreeViewModel filesTree) : base(null, filesTree)
        {
        }

        public override TreeItemType ItemType => TreeItemType.Root;

        public override string IconKey => "RootItemViewModel";

        public override IconType IconType
        {
            get { return IconType.Root; }
            // The root's icon type is fixed; assigning it throws.
            set { throw new NotSupportedException("Cannot alter IconType for " + GetType().Name); }
        }

        public override string Name => string.Empty;

        public override ulong Size => 0;

        public override uint Versions => 0;

        public override long NodeId => -1L;

        public override long ParentId => -2L;

        protected override string PathElement => string.Empty;

        protected override bool? IsSelfChecked
        {
            get { return _isSelfChecked; }
            set { _isSelfChecked = value; }
        }

        /// <summary>
        /// With no children the derived IsChecked equals this value, so an empty tree reads as
        /// checked.
        /// </summary>
        private bool? _isSelfChecked = true;

        internal override void NotifyCheckStateChangedImpl()
        {
            base.NotifyCheckStateChangedImpl();
            // The root ends the upward Parent walk of NotifyCheckStateChangedImpl, so each
            // propagated change reaches this point once.
            FilesTree.RaiseBulkCheckStateChanged();
        }
    }
}
