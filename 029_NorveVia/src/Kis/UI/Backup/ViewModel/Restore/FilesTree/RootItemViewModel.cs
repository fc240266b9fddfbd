/*
 * Acts as the invisible top node of the restore tree with fixed placeholder values: an empty name
 * and path element, zero size and versions, and ids -1 and -2. Its icon type cannot be changed.
 * Its own check state lives in a field that starts checked. Every check-state notification also
 * triggers a bulk check-state event on the owning files tree.
 */
using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;
using System;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    public sealed class RootItemViewModel : TreeItemViewModel
    {
        public RootItemViewModel(RestoreFilesTreeViewModel filesTree) : base(null, filesTree)
        {
        }

        public override TreeItemType ItemType => TreeItemType.Root;

        public override string IconKey => nameof(RootItemViewModel);

        public override Icons.IconType IconType
        {
            get => Icons.IconType.Root;
            set => throw new NotSupportedException("Cannot alter IconType for " + GetType().Name);
        }

        public override string Name => String.Empty;
        public override UInt64 Size => 0;
        public override uint Versions => 0;
        public override long NodeId => -1;
        public override long ParentId => -2;

        protected override string PathElement => String.Empty;

        protected override bool? IsSelfChecked
        {
            get => _isSelfChecked;
            set => _isSelfChecked = value;
        }

        internal override void NotifyCheckStateChangedImpl()
        {
            base.NotifyCheckStateChangedImpl();
            FilesTree.RaiseBulkCheckStateChanged();
        }

        private bool? _isSelfChecked = true;
    }
}
