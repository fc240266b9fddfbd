/*
 * The top node of the restore tree. It has no parent, an empty name and path element, zero size
 * and versions, a NodeId of -1 and a ParentId of -2. Its icon type is fixed, and its own check
 * state lives in a field that starts as true. A check change on it also raises a bulk notification
 * on the files tree.
 */
using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;
using System;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    public sealed class RootItemViewModel : TreeItemViewModel
    {
        public RootItemViewModel(RestoreFilesTreeViewModel filesTree)
            : base(parent: null, filesTree)
        {
        }

        public override TreeItemType ItemType => TreeItemType.Root;

        public override string IconKey => nameof(RootItemViewModel);

        public override IconType IconType
        {
            get => IconType.Root;
            // Setting the icon type throws, so the root always reports IconType.Root.
            set => throw new NotSupportedException($"Cannot alter {nameof(IconType)} for {GetType().Name}");
        }

        public override string Name => string.Empty;

        public override ulong Size => 0u;

        public override uint Versions => 0u;

        public override long NodeId => -1L;

        public override long ParentId => -2L;

        protected override string PathElement => string.Empty;

        protected override bool? IsSelfChecked { get => _isSelfChecked; set => _isSelfChecked = value; }

        internal override void NotifyCheckStateChangedImpl()
        {
            base.NotifyCheckStateChangedImpl();

            // Runs after the base notification, so the tree-wide event follows the root's own
            // update.
            this.FilesTree.RaiseBulkCheckStateChanged();
        }

        private bool? _isSelfChecked = true;
    }
}
