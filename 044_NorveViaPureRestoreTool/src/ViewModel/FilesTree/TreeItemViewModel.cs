/*
 * Base view model for restore-tree nodes, providing tri-state checking, ordering and icon and type
 * hooks. IsChecked is derived on read from IsSelfChecked and the visible children, unless a cached
 * value is in effect. Setting a definite value pushes it down to every visible child, then raises
 * change notifications up the Parent chain. Subclasses supply identity, size and self-check
 * storage, and icons and display types come from providers on the shared tree.
 */
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Core;
using NorveVia.Pure.RestoreTool.ViewModel.Icons;
using JetBrains.Annotations;
using System.Collections.ObjectModel;
using System.Windows.Media;
using NorveVia.Pure.RestoreTool.ViewModel.DisplayTypes;

namespace NorveVia.Pure.RestoreTool.ViewModel.FilesTree
{
    public abstract class TreeItemViewModel : BaseViewModel, IComparable<TreeItemViewModel>, IIconController
    {
        #region Public Properties

        /// <summary>
        /// The full path with the long-path prefix stripped, for display.
        /// </summary>
        public string DisplayPath => LongPath.RemoveLongPathPrefix(FullPath);

        [NotNull]
        public ImageSource Icon => IconProvider.GetValue(this);

        [NotNull]
        public virtual string IconKey => string.Empty;

        public abstract IconType IconType { get; set; }

        [NotNull]
        public virtual string Type => string.Empty;

        [NotNull]
        public virtual string TypeName => string.Empty;

        public abstract ulong Size { get; }

        public abstract uint Versions { get; }

        public abstract long NodeId { get; }

        public abstract long ParentId { get; }

        [CanBeNull]
        public TreeItemViewModel Parent { get; }

        public bool IsSelected { get; set; }

        public abstract TreeItemType ItemType { get; }

        public bool IsDirectory => ItemType != TreeItemType.File;

        public bool? IsChecked
        {
            get
            {
                if (_checkedState.IsCached)
                {
                    return _checkedState.IsChecked;
                }
                else
                {
                    // A deleted child counts only when the tree does not hide deleted items. Each
                    // child's IsChecked recurses, so an uncached read walks the whole subtree.
                    var childrenChecked = Children.Where(child => !child.IsDeleted || !FilesTree.HideDeleted)
                                                          .Select(child => child.IsChecked);
                    return GetChildrenAwareCheckedState(childrenChecked, IsSelfChecked);
                }
            }
            set
            {
                // Caching the new value means reads made during the cascade and the notification
                // return it without recomputing from children.
                _checkedState.IsChecked = value;
                _checkedState.IsCached = true;
                if (value.HasValue)
                {
                    // Clearing the flag stops each child's notification at this node, so the chain
                    // above is notified once, at NotifyCheckStateChanged below, rather than once
                    // per child.
                    _shouldRaiseIsCheckedChanged = false;
                    Children.Where(child => !FilesTree.HideDeleted || !child.IsDeleted)
                            .ForEach(child => child.IsChecked = value);
                    _shouldRaiseIsCheckedChanged = true;
                    IsSelfChecked = value;
                }
                else
                {
                    // An indeterminate (null) assignment leaves the children untouched and stores
                    // null only as this node's own state.
                    IsSelfChecked = value;
                }
                NotifyCheckStateChanged();
                // Dropping the cache makes later reads derive from the children again.
                _checkedState.IsCached = false;
            }
        }

        public ObservableCollection<TreeItemViewModel> Children
        {
            get
            {
                return _children;
            }
            internal set
            {
                _children = Guard.EnsureArgumentIsNotNull(value);
            }
        }

        public bool IsDeleted { get; private set; }

        public abstract string Name { get; } // aka CompactName

        public void OnChildrenFinalized()
        {
            // Call once the children are in place; the base rule returns false, and subclasses may
            // override CountIsDeleted.
            IsDeleted = CountIsDeleted();
        }

        /// <summary>
        /// Directories sort before files, and within each group nodes compare by Name using
        /// string.CompareTo; a null argument sorts first. Example: folder "b" precedes file "a".
        /// </summary>
        public int CompareTo(TreeItemViewModel? obj)
        {
            if (obj == null)
            {
                return 1;
            }

            if (IsDirectory)
            {
                return obj.IsDirectory ? Name.CompareTo(obj.Name) : -1;
            }

            return !obj.IsDirectory ? Name.CompareTo(obj.Name) : 1;
        }

        public void OnIconRetrieved()
        {
            RaisePropertyChanged(nameof(Icon));
        }

        #endregion

        #region Internals and Protected

        internal virtual string FullPath => Name;

        protected virtual string PathElement => Name;

        protected RestoreItemIconProvider IconProvider => FilesTree.IconProvider;
        protected DisplayTypeProvider DisplayTypeProvider => FilesTree.DisplayTypeProvider;

        protected TreeItemViewModel(
            [CanBeNull] TreeItemViewModel parent,
            [NotNull] RestoreFilesTreeViewModel filesTree)
        {
            FilesTree = Guard.EnsureArgumentIsNotNull(filesTree);
            Parent = parent;
        }

        protected virtual bool CountIsDeleted() => false;

        internal void UpdateChildrenCheckState()
        {
            // Only file children are told to re-read IsChecked; folder children are skipped.
            _children.Where(child => !child.IsDirectory).ForEach(child => child.RaisePropertyChanged(nameof(IsChecked)));
        }
        protected RestoreFilesTreeViewModel FilesTree { get; }

        // Абстрактные поля, реализуемые потомками.
        protected abstract bool? IsSelfChecked { get; set; }

        #endregion

        #region Private

        private struct CheckedState
        {
            public bool? IsChecked { get; set; }
            public bool IsCached { get; set; }
        }

        /// <summary>
        /// With no children, All is true and the result is isSelfChecked. Example: self true with
        /// children {true, true} gives true, and {true, null} gives null (indeterminate).
        /// </summary>
        private static bool? GetChildrenAwareCheckedState(IEnumerable<bool?> children, bool? isSelfChecked)
            => children.All(childIsChecked => childIsChecked == isSelfChecked)
                      ? isSelfChecked
                      : default(bool?);

        private ObservableCollection<TreeItemViewModel> _children = new ObservableCollection<TreeItemViewModel>();
        private bool _shouldRaiseIsCheckedChanged = true;

        private CheckedState _checkedState;

        internal void NotifyCheckStateChanged()
        {
            if (_shouldRaiseIsCheckedChanged)
            {
                if (_checkedState.IsCached)
                {
                    NotifyCheckStateChangedImpl();
                }
                else
                {
                    // When nothing is cached, the computed value is cached just for the
                    // notification, so handlers read it without a recompute. The previous cache
                    // state is then restored.
                    var (checkedState, shouldRecache) = (_checkedState.IsChecked, _checkedState.IsCached);
                    _checkedState.IsChecked = IsChecked;
                    _checkedState.IsCached = true;
                    NotifyCheckStateChangedImpl();
                    (_checkedState.IsChecked, _checkedState.IsCached) = (checkedState, shouldRecache);
                }
            }
        }

        /// <summary>
        /// Each level raises IsChecked and asks its parent to do the same, so one change refreshes
        /// every ancestor up to the root.
        /// </summary>
        internal virtual void NotifyCheckStateChangedImpl()
        {
            RaisePropertyChanged(nameof(IsChecked));
            Parent?.NotifyCheckStateChanged();
        }

        #endregion
    }
}
