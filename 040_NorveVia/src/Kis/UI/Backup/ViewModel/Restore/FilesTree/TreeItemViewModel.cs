/*
 * Base view model for a node in the restore files tree, linking each node to its parent and
 * children. A node's tri-state check comes from its own state and its children's states. Setting
 * IsChecked to true or false pushes the value down to the counted children and raises one change
 * for the node, which then climbs through its ancestors. Deleted children are skipped only when
 * the owning tree hides deleted items. Icons and display types come from providers shared through
 * the owning tree, and sorting puts directories before files, then orders by name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.DisplayTypes;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree;

public abstract class TreeItemViewModel : BaseViewModel, IComparable<TreeItemViewModel>, IIconController
{
    private bool _isDeleted;

    public abstract IconType IconType { get; set; }

    public abstract ulong Size { get; }

    public abstract uint Versions { get; }

    public abstract long NodeId { get; }

    public abstract long ParentId { get; }

    protected abstract bool? IsSelfChecked { get; set; }

    public abstract TreeItemType ItemType { get; }

    public abstract string Name { get; }

    private ObservableCollection<TreeItemViewModel> _children = [];

    private bool _shouldRaiseIsCheckedChanged = true;

    /// <summary>
    /// Holds a cached check value while changes are being raised, so reads of IsChecked during that
    /// time skip recomputing from the children.
    /// </summary>
    private CheckedState _checkedState;

    protected TreeItemViewModel(
        TreeItemViewModel parent,
        RestoreFilesTreeViewModel filesTree)
    {
        FilesTree = filesTree.EnsureArgumentIsNotNull();
        Parent = parent;
    }

    public string DisplayPath => LongPath.RemoveLongPathPrefix(FullPath);

    public ImageSource Icon => IconProvider.GetValue(this);

    public virtual string IconKey => string.Empty;

    public virtual string Type => string.Empty;

    public virtual string TypeName => string.Empty;

    public TreeItemViewModel Parent { get; }

    public bool IsSelected { get; set; }

    public bool IsDirectory => ItemType != TreeItemType.File;

    public bool? IsChecked
    {
        get
        {
            if (_checkedState.IsCached)
            {
                return _checkedState.IsChecked;
            }

            // A deleted child still counts unless the tree hides deleted items.
            var childrenCheckedStates = Children
                .Where(child => !child.IsDeleted || !FilesTree.HideDeleted)
                .Select(child => child.IsChecked);

            // For example, a self state of true with children true and true gives true, while
            // children true and false give null.
            return GetChildrenAwareCheckedState(childrenCheckedStates, IsSelfChecked);
        }

        set
        {
            _checkedState.IsChecked = value;
            _checkedState.IsCached = true;

            if (value.HasValue)
            {
                // Each child's setter notifies its parent. This flag makes those calls return
                // early, so this node raises its change only once, in the notification below.
                _shouldRaiseIsCheckedChanged = false;

                Children
                    .Where(child => !FilesTree.HideDeleted || !child.IsDeleted)
                    .ForEach(child => child.IsChecked = value);

                _shouldRaiseIsCheckedChanged = true;

                IsSelfChecked = value;
            }
            else
            {
                // Null sets only this node's own state and leaves its children unchanged.
                IsSelfChecked = value;
            }

            NotifyCheckStateChanged();

            // Clearing the cache makes later reads recompute from the children again.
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
            _children = value.EnsureArgumentIsNotNull();
        }
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        private set
        {
            // The callback also raises a change for IsChecked alongside IsDeleted.
            SetProperty(ref _isDeleted, value, () => this.RaisePropertyChanged(nameof(IsChecked)));
        }
    }

    /// <summary>
    /// IsDeleted comes from CountIsDeleted, which returns false in this base class.
    /// </summary>
    public void OnChildrenFinalized()
    {
        IsDeleted = CountIsDeleted();
    }

    public int CompareTo(TreeItemViewModel? obj)
    {
        // A null operand sorts first. A directory compared with a file gives -1, so "b" as a
        // directory comes before "a" as a file. Two items of the same kind compare by Name.
        return obj == null
            ? 1
            : IsDirectory
                ? obj.IsDirectory ? Name.CompareTo(obj.Name) : -1
                : obj.IsDirectory ? 1 : Name.CompareTo(obj.Name);
    }

    public void OnIconRetrieved() => this.RaisePropertyChanged(nameof(Icon));

    public override string ToString() => FullPath;

    internal void UpdateChildrenCheckState()
    {
        // Only direct file children are refreshed. Directory children and deeper levels are not
        // touched.
        _children.Where(child => !child.IsDirectory).ForEach(child => child.RaisePropertyChanged(nameof(IsChecked)));
    }

    internal void NotifyCheckStateChanged()
    {
        if (!_shouldRaiseIsCheckedChanged)
        {
            return;
        }

        // When the value is not already cached, it is computed once and cached for the
        // notification, then the previous cache fields are restored.
        if (_checkedState.IsCached)
        {
            NotifyCheckStateChangedImpl();
        }
        else
        {
            var tmpCheckedState = _checkedState.IsChecked;
            var isCached = _checkedState.IsCached;

            _checkedState.IsChecked = IsChecked;
            _checkedState.IsCached = true;
            NotifyCheckStateChangedImpl();
            _checkedState.IsChecked = tmpCheckedState;
            _checkedState.IsCached = isCached;
        }
    }

    /// <summary>
    /// Raises the change for this node, then walks up the chain of parents.
    /// </summary>
    internal virtual void NotifyCheckStateChangedImpl()
    {
        this.RaisePropertyChanged(nameof(IsChecked));
        Parent?.NotifyCheckStateChanged();
    }

    public virtual string FullPath => Name;

    public bool IsValidFullPath => !string.IsNullOrEmpty(FullPath);

    protected virtual string PathElement => Name;

    protected RestoreItemIconProvider IconProvider => FilesTree.IconProvider;

    protected DisplayTypeProvider DisplayTypeProvider => FilesTree.DisplayTypeProvider;

    protected virtual bool CountIsDeleted() => false;

    protected RestoreFilesTreeViewModel FilesTree { get; }

    private static bool? GetChildrenAwareCheckedState(
        IEnumerable<bool?> children,
        bool? isSelfChecked)
    {
        // All on an empty sequence is true, so a node with no counted children returns its own
        // state.
        return children.All(childIsChecked => childIsChecked == isSelfChecked) ? isSelfChecked : null;
    }
}
