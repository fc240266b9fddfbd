/*
 * Builds and holds the tree of view models shown when choosing files to restore. The constructor
 * groups the flat RestoreFileInfo list by ParentId and hangs the root-level entries under chains
 * of SemiRootItemViewModel path nodes. It then recurses through CreateTreeItem to attach folders
 * and files beneath them. HideDeleted swaps in a new DirectoryTreeAdapter over the same root and
 * repairs the selection, while FileItems flattens the tree into its file nodes on first read. Each
 * item receives this instance when it is created.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.DisplayTypes;
using NorveVia.UI.Common.Collections;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public sealed class RestoreFilesTreeViewModel : BaseViewModel
    {
        private bool _hideDeleted;

        private TreeItemViewModel _selectedItem;
        private DirectoryTreeAdapter _treeAdapter;
        /// <summary>
        /// Created on the first read of FileItems and never rebuilt afterwards, so it holds the
        /// file nodes as the tree stood at that moment.
        /// </summary>
        private readonly Lazy<ObservableCollection<TreeItemViewModel>> _fileItems;
        private readonly RootItemViewModel _rootItemViewModel;

        /// <summary>
        /// Initialized to an empty handler so it can be raised without a null check when nothing is
        /// subscribed; SelectedItemChanged below follows the same pattern.
        /// </summary>
        public event EventHandler<BulkCheckStateChangedEventArgs> BulkCheckStateChanged = (o, e) => { };

        public event EventHandler SelectedItemChanged = (sender, args) => { };

        public RestoreFilesTreeViewModel(IEnumerable<RestoreFileInfo> files,
            RestoreItemIconProvider iconProvider, DisplayTypeProvider displayTypeProvider)
        {
            Guard.ArgumentIsNotNull(files, nameof(files));
            IconProvider = Guard.EnsureArgumentIsNotNull(iconProvider, nameof(iconProvider));
            DisplayTypeProvider = Guard.EnsureArgumentIsNotNull(displayTypeProvider, nameof(displayTypeProvider));
            ToggleCheckStateCommand = new RelayCommand(ToggleCheckState);

            // Only the builder is stored here; the traversal runs on the first read of FileItems,
            // after CreateTreeItems has filled the tree.
            _fileItems = new Lazy<ObservableCollection<TreeItemViewModel>>(BuildFileItemsCollection);
            _rootItemViewModel = new RootItemViewModel(this);
            // Must run after _rootItemViewModel exists, because top-level entries are matched
            // against its NodeId and attached beneath it.
            CreateTreeItems(files);

            SelectedItem = _rootItemViewModel;
            // _hideDeleted is still false here, so the first adapter shows deleted items; a later
            // HideDeleted assignment replaces this adapter.
            RestoreItems = new DirectoryTreeAdapter(_rootItemViewModel, _hideDeleted);
        }

        public ICommand ToggleCheckStateCommand { get; private set; }

        public RestoreItemIconProvider IconProvider { get; }

        public DisplayTypeProvider DisplayTypeProvider { get; }

        public DirectoryTreeAdapter RestoreItems
        {
            get => _treeAdapter;
            private set => SetProperty(ref _treeAdapter, value);
        }

        public TreeItemViewModel SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value, () => SelectedItemChanged(this, EventArgs.Empty));
        }

        public bool HideDeleted
        {
            get => _hideDeleted;
            set
            {
                _hideDeleted = value;
                var selectedItem = _selectedItem;
                // The adapter is rebuilt over the same root objects. The old selection is then
                // restored, except when hiding is on and either nothing was selected or the
                // selected item is deleted; in that case the root is selected.
                RestoreItems = new DirectoryTreeAdapter(_rootItemViewModel, _hideDeleted);

                // at first, try to set same selection - maybe the item will be visible
                if (_hideDeleted && !(selectedItem is { IsDeleted: false }))
                    SelectedItem = _rootItemViewModel;
                else
                    SelectedItem = selectedItem;
            }
        }

        public TreeItemViewModel RootItem => _rootItemViewModel;
        public ObservableCollection<TreeItemViewModel> FileItems => _fileItems.Value;

        public void RaiseBulkCheckStateChanged() => BulkCheckStateChanged(this, new BulkCheckStateChangedEventArgs());

        private void CreateTreeItems(IEnumerable<RestoreFileInfo> files)
        {
            // Grouping by ParentId lets each node find its children with one lookup; entries whose
            // ParentId matches no node that gets created are never attached.
            IDictionary<long, RestoreFileInfo[]> filesByParentId = files.GroupBy(f => f.ParentId).ToDictionary(group => group.Key, group => group.ToArray());
            var localPathToViewModel = new Dictionary<string, TreeItemViewModel>();
            
            // Synthetic path nodes get ids counting down from -3 (-3, -4, -5, ...), so each one is
            // distinct from the others.
            var id = -3L;
            // Only entries whose ParentId equals the root's NodeId start here; deeper entries are
            // reached recursively through CreateTreeItem.
            foreach (var file in filesByParentId.GetValueOrDefault(_rootItemViewModel.NodeId) ?? Array.Empty<RestoreFileInfo>())
            {
                var parent = _rootItemViewModel as TreeItemViewModel;
                // Descends one level per path token, in the order returned. The dictionary keyed
                // by token, with case-sensitive default string comparison, means top-level entries
                // sharing a token reuse the same SemiRootItemViewModel, so they end up as siblings
                // under one chain.
                foreach (var tokenToRoot in LongPath.GetPathsToRoot(file.FullName))
                {
                    var newParent = localPathToViewModel.GetOrAdd(tokenToRoot,
                        _ =>
                        {
                            var result = new SemiRootItemViewModel(parent, this, id--, tokenToRoot);
                            parent.Children.Add(result);
                            return result;
                        });

                    parent = newParent;
                }
                // Rewrites the entry's ParentId to the innermost path node, so the data agrees
                // with where the item now sits in the tree.
                BackupCrutches.OverrideParentId(file, parent.NodeId);

                CreateTreeItem(filesByParentId, parent, file);
            }
        }

        private void CreateTreeItems(IDictionary<long, RestoreFileInfo[]> files, TreeItemViewModel root)
        {
            // A node with no group of children, such as a file or an empty folder, returns at
            // once, which ends the recursion.
            var children = files.GetValueOrDefault(root.NodeId);
            if (children == null)
                return;
            children.ForEach((file) => CreateTreeItem(files, root, file));
        }

        private void CreateTreeItem(IDictionary<long, RestoreFileInfo[]> files, TreeItemViewModel parent, RestoreFileInfo file)
        {
            TreeItemViewModel viewModel;
            if (file.IsDirectory)
            {
                viewModel = new FolderItemViewModel(file, parent, this);
            }
            else
            {
                viewModel = new FileItemViewModel(file, parent, this);
            }
            parent.Children.Add(viewModel);
            // Children are built depth-first before OnChildrenFinalized, so that call sees the
            // complete subtree.
            CreateTreeItems(files, viewModel);
            viewModel.OnChildrenFinalized();

            // Runs after OnChildrenFinalized and copies the view model's IsDeleted back onto the
            // entry.
            BackupCrutches.OverrideIsDeleted(file, viewModel.IsDeleted);
        }

        private ObservableCollection<TreeItemViewModel> BuildFileItemsCollection()
        {
            // Pre-order traversal visits each node before its children, so files come out in
            // depth-first tree order.
            var enumerableTree = _treeToEnumerableConverter.ConvertTreeToEnumerable(RootItem, (parent) => parent.Children);
            var fileViewModels = enumerableTree.Where(o => o.ItemType == TreeItemType.File);
            return new ObservableCollection<TreeItemViewModel>(fileViewModels);
        }

        private void ToggleCheckState()
        {
            // A null IsChecked is treated as true, so toggling gives null→false, true→false and
            // false→true.
            if (_selectedItem != null)
                _selectedItem.IsChecked = !(_selectedItem.IsChecked ?? true);
        }

        /// <summary>
        /// Static, so one converter is shared by every instance.
        /// </summary>
        private static readonly PreOrderTraversalBasedTreeToEnumerableConverter _treeToEnumerableConverter = new();
    }
}
