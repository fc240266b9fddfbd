/*
 * Builds and owns the view model tree for the files offered for restore, and exposes it to the
 * view through a directory-only adapter. The constructor groups the flat RestoreFileInfo list by
 * parent id and inserts shared path-segment nodes between the root and each top-level entry. It
 * then recursively creates file and folder items below them. Selection, the hide-deleted switch
 * and a toggle command all act on this tree, and changing HideDeleted replaces the adapter and may
 * move the selection to the root. A flat list of the file items is built by a pre-order walk on
 * first access.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using NorveVia.Pure.RestoreTool.Common.Collections;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.Pure.RestoreTool.ViewModel.DisplayTypes;
using NorveVia.Pure.RestoreTool.ViewModel.FilesTree;
using NorveVia.Pure.RestoreTool.ViewModel.Icons;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Pure.RestoreTool.ViewModel;

public sealed class RestoreFilesTreeViewModel : BaseViewModel
{
    private static readonly PreOrderTraversalBasedTreeToEnumerableConverter _treeToEnumerableConverter = new();

    /// <summary>
    /// Starts with an empty handler so it can be raised without a null check; the same holds for
    /// SelectedItemChanged.
    /// </summary>
    public event EventHandler<BulkCheckStateChangedEventArgs> BulkCheckStateChanged =
        (o, e) => {};

    internal event EventHandler SelectedItemChanged =
        (sender, args) => { };

    private bool _hideDeleted;
    private TreeItemViewModel _selectedItem;
    private DirectoryTreeAdapter _treeAdapter;

    private readonly Lazy<ObservableCollection<TreeItemViewModel>> _fileItems;

    private readonly RootItemViewModel _rootItemViewModel;

    public RestoreFilesTreeViewModel(
        IEnumerable<RestoreFileInfo> files,
        RestoreItemIconProvider iconProvider,
        DisplayTypeProvider displayTypeProvider)
    {
        files.ArgumentIsNotNull(nameof(files));
        IconProvider = iconProvider.EnsureArgumentIsNotNull(nameof(iconProvider));
        DisplayTypeProvider = displayTypeProvider.EnsureArgumentIsNotNull(nameof(displayTypeProvider));
        ToggleCheckStateCommand = new RelayCommand(ToggleCheckState);
        // Deferred, so the flat list is built from the finished tree only when FileItems is first
        // read.
        _fileItems = new Lazy<ObservableCollection<TreeItemViewModel>>(BuildFileItemsCollection);
        _rootItemViewModel = new RootItemViewModel(this);
        // The items must exist before the adapter below is created, because the adapter caches
        // each parent's children on first lookup and never refreshes them.
        CreateTreeItems(files);
        SelectedItem = _rootItemViewModel;
        RestoreItems = new DirectoryTreeAdapter(_rootItemViewModel, _hideDeleted);
    }

    public ICommand ToggleCheckStateCommand { get; private set; }

    public RestoreItemIconProvider IconProvider { get; }

    public DisplayTypeProvider DisplayTypeProvider { get; }

    public DirectoryTreeAdapter RestoreItems
    {
        get => _treeAdapter;
        private set
        {
            _treeAdapter = value;
            RaisePropertyChanged(nameof(RestoreItems));
        }
    }

    [SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
    public TreeItemViewModel SelectedItem
    {
        get => _selectedItem;
        set
        {
            _selectedItem = value;
            RaisePropertyChanged(nameof(SelectedItem));
            SelectedItemChanged(this, EventArgs.Empty);
        }
    }

    internal bool HideDeleted
    {
        get => _hideDeleted;
        set
        {
            _hideDeleted = value;
            var oldSelectedItem = _selectedItem;
            RestoreItems = new DirectoryTreeAdapter(_rootItemViewModel, _hideDeleted);
            // The previous selection is kept unless deleted items are now hidden and it is deleted
            // or null; in that case the root is selected instead.
            if (!_hideDeleted || (oldSelectedItem != null && !oldSelectedItem.IsDeleted))
            {
                SelectedItem = oldSelectedItem;
            }
            else
            {
                SelectedItem = _rootItemViewModel;
            }
        }
    }

    internal TreeItemViewModel RootItem => _rootItemViewModel;

    internal ObservableCollection<TreeItemViewModel> FileItems => _fileItems.Value;

    internal void RaiseBulkCheckStateChanged()
    {
        BulkCheckStateChanged(this, new BulkCheckStateChangedEventArgs());
    }

    private void CreateTreeItems(IEnumerable<RestoreFileInfo> files)
    {
        // Index of children by parent id; for example, three entries with ParentId 5 become one
        // array stored under key 5.
        IDictionary<long, RestoreFileInfo[]> dictionary = files
            .GroupBy(f => f.ParentId)
            .ToDictionary(
                group => group.Key,
                group => group.ToArray());

        var buffer = new Dictionary<string, TreeItemViewModel>();
        // Synthetic path nodes take descending negative ids (-3, -4, -5, and so on), so each one
        // gets a distinct id.
        long index = -3;
        // Only entries whose parent is the root's node id start the walk; all other entries are
        // reached by recursion from these.
        foreach (var restoreFileInfo in dictionary.GetValueOrDefault(_rootItemViewModel.NodeId) ?? [])
        {
            var parent = (TreeItemViewModel)_rootItemViewModel;
            // Each path from LongPath.GetPathsToRoot maps to one node through the buffer keyed by
            // path string, so entries that share an ancestor share its node; each new node is
            // attached under the node reached before it.
            foreach (var tokenToRoot in LongPath.GetPathsToRoot(restoreFileInfo.FullName))
            {
                var node = buffer.GetOrAdd(tokenToRoot,
                    _ =>
                    {
                        // index-- passes the current value and then decrements it, so the first
                        // synthetic node gets -3.
                        var item = new SemiRootItemViewModel(parent, this, index--, tokenToRoot);
                        parent.Children.Add(item);
                        return item;
                    });
                parent = node;
            }

            // Repoints the entry's ParentId to the last path node reached, so it matches the
            // entry's position in the tree.
            BackupCrutches.OverrideParentId(restoreFileInfo, parent.NodeId);
            CreateTreeItem(dictionary, parent, restoreFileInfo);
        }
    }

    private void CreateTreeItems(IDictionary<long, RestoreFileInfo[]> files, TreeItemViewModel root)
    {
        var children = files.GetValueOrDefault(root.NodeId);
        if (children == null)
            return;
        children.ForEach(file => CreateTreeItem(files, root, file));
    }

#pragma warning disable SA1520

    private void CreateTreeItem(IDictionary<long, RestoreFileInfo[]> files, TreeItemViewModel parent, RestoreFileInfo file)
    {
        TreeItemViewModel created;
        if (file.IsDirectory)
        {
            created = new FolderItemViewModel(file, parent: parent, filesTree: this);
        }
        else
        {
            created =  new FileItemViewModel(file, parent: parent, filesTree: this);
        }

        // The whole subtree is built before OnChildrenFinalized runs, and only then is IsDeleted
        // copied back to the info, because a folder's deleted state depends on its children.
        parent.Children.Add(created);
        CreateTreeItems(files, created);
        created.OnChildrenFinalized();
        BackupCrutches.OverrideIsDeleted(file, created.IsDeleted);
    }

#pragma warning restore SA1520

    private ObservableCollection<TreeItemViewModel> BuildFileItemsCollection()
    {
        var nameIndex = CreateFileNameIndex();
        return new ObservableCollection<TreeItemViewModel>(nameIndex);
    }

    private IEnumerable<TreeItemViewModel> CreateFileNameIndex()
    {
        var treeTraverse = _treeToEnumerableConverter.ConvertTreeToEnumerable(
            RootItem,
            parent => parent.Children);
        // Keeps only items of the File kind, in pre-order.
        return treeTraverse.Where(o => o.ItemType == TreeItemType.File);
    }

    private void ToggleCheckState()
    {
        if (_selectedItem != null)
        {
            // Maps null to false, true to false and false to true, so an indeterminate item
            // becomes unchecked.
            _selectedItem.IsChecked = !(_selectedItem.IsChecked ?? true);
        }
    }
}
