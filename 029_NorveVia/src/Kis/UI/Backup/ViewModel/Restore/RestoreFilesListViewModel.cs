/*
 * Builds the file list shown when picking files to restore, along with a category selector whose
 * total sizes are computed on a background task and then posted to the UI thread. The shown items
 * come from the files tree: all file items when show-all is on or a search is active, otherwise
 * the children of the selected tree node. These items are wrapped in a collection view. Its filter
 * admits an item only if it matches the selected category and the last search result set. Search
 * edits re-run the search after a delay. The tri-state check box mirrors the visible items and
 * pushes checks back to the tree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public sealed class RestoreFilesListViewModel : BaseViewModel
    {
        private bool _showAllFiles;
        private bool _hideDeleted;
        private string? _searchText;
        private RestoreFilesListCategoryItemViewModel _selectedCategory = null!;
        private TreeItemViewModel? _selectedItem;
        /// <summary>
        /// Holds a fixed answer for VisibleFilesCheckState while a bulk check is being pushed to
        /// the tree, so notifications raised during that work don't read a half-updated list.
        /// </summary>
        private CheckedState _checkedState = new();
        /// <summary>
        /// Node ids that matched the last search; while null, the filter does not restrict by
        /// search.
        /// </summary>
        private ISet<long>? _filtered;
        private ICollectionView? _files;
        private readonly RestoreFilesTreeViewModel _filesTree;
        private readonly ISortFilter _sortFilter;
        private readonly BackupFileCategoryToExtensionMapper _backupFileCategoryToExtensionMapper;
        /// <summary>
        /// Runs ApplyFilter after a delay chosen by the SearchText setter.
        /// </summary>
        private readonly DeferredAction _deferredApplyFilterAction;
        /// <summary>
        /// Read on every bulk check, so a change of display mode takes effect without rebuilding
        /// this view model.
        /// </summary>
        private readonly Func<bool> _isInListMode;

        public RestoreFilesListViewModel(
            IEnumerable<RestoreFileInfo> filesList,
            RestoreFilesTreeViewModel filesTree,
            BackupFileCategoryToExtensionMapper backupFileCategoryToExtensionMapper,
            ISortFilter sortFilter,
            Func<bool> isInListMode)
        {
            _filesTree = Guard.EnsureArgumentIsNotNull(filesTree, nameof(filesTree));
            _backupFileCategoryToExtensionMapper = Guard.EnsureArgumentIsNotNull(backupFileCategoryToExtensionMapper, nameof(backupFileCategoryToExtensionMapper));
            _sortFilter = Guard.EnsureArgumentIsNotNull(sortFilter, nameof(sortFilter));
            _isInListMode = Guard.EnsureArgumentIsNotNull(isInListMode, nameof(isInListMode));
            _hideDeleted = _filesTree.HideDeleted;
            // Rebuilding on tree selection is what first sets _files; ApplyFilter and the
            // SelectedCategory setter dereference it and need UpdateFilesList to have run.
            _filesTree.SelectedItemChanged += (_, _) => UpdateFilesList();
            _filesTree.BulkCheckStateChanged += (_, _) => RaisePropertyChanged(nameof(VisibleFilesCheckState));
            _deferredApplyFilterAction = new DeferredAction(ApplyFilter);
            ClearSearchCommand = new DelegateCommand(() => { SearchText = string.Empty; });
            // BsUnknown is left out of the selector, but BsAllFiles must stay in, because First
            // throws when no element matches.
            var allCategories = EnumOperations.GetMembers<PredefinedBackupFileCategory>()
                .Where(category => category != PredefinedBackupFileCategory.BsUnknown)
                .Select(category => new RestoreFilesListCategoryItemViewModel { Category = category })
                .ToArray();
            AllCategories = new ObservableCollection<RestoreFilesListCategoryItemViewModel>(allCategories);
            _selectedCategory = AllCategories.First(categoryInfo => categoryInfo.Category == PredefinedBackupFileCategory.BsAllFiles);
            // The task is not awaited; its results reach the categories through the UI dispatch at
            // the end of UpdateCategoriesSize.
            _ = Task.Factory.StartNew(() => UpdateCategoriesSize(filesList.ToList()));
        }

        public event EventHandler CategoryChanged = (_, _) => { };

        public event EventHandler SearchStateChanged = (_, _) => { };

        public ICommand ClearSearchCommand { get; }

        public ICollectionView? Files
        {
            get => _files;
            private set => SetProperty(ref _files, value, () => RaisePropertyChanged(nameof(VisibleFilesCheckState)));
        }

        public bool? VisibleFilesCheckState
        {
            get
            {
                if (_checkedState.IsCached)
                {
                    return _checkedState.IsChecked;
                }

                // Enumerating the collection view yields only items its filter admits, so this
                // reflects what is visible. For example, checks true, true, null give null. An
                // empty view gives true, because All is true on no elements.
                var arrChildrenIsChecked = _files!
                    .OfType<TreeItemViewModel>()
                    .Where(child => !_hideDeleted || !child.IsDeleted)
                    .Select(file => file.IsChecked);
                if (arrChildrenIsChecked.All(childIsChecked => childIsChecked == true))
                {
                    return true;
                }

                if (arrChildrenIsChecked.All(childIsChecked => childIsChecked == false))
                {
                    return false;
                }

                return null;
            }
            set
            {
                // The indeterminate value cannot be set from the UI, so it is ignored.
                if (value == null) return;
                _checkedState.IsChecked = value.Value;
                // The cache is set before the checks are pushed and cleared only after the
                // notification, so the change reports the requested value.
                _checkedState.IsCached = true;
                SetFilesChecked(value.Value);
                RaisePropertyChanged(nameof(VisibleFilesCheckState));
                _checkedState.IsCached = false;
            }
        }

        [NotNull]
        public ObservableCollection<RestoreFilesListCategoryItemViewModel> AllCategories { get; }

        public RestoreFilesListCategoryItemViewModel SelectedCategory
        {
            get => _selectedCategory;
            // Refresh re-runs Filter with the new category before listeners learn of the change.
            set => SetProperty(ref _selectedCategory, value, () =>
            {
                _files!.Refresh();
                RaisePropertyChanged(nameof(VisibleFilesCheckState));
                CategoryChanged(this, EventArgs.Empty);
            });
        }

        public string? SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value ?? string.Empty;
                // Null is stored as empty. Short text waits longer: "ab" waits 500 ms, and "abc"
                // waits 100 ms.
                _deferredApplyFilterAction.Execute(_searchText.Length <= 2 ? TimeSpan.FromMilliseconds(500) : TimeSpan.FromMilliseconds(100));
                RaisePropertyChanged(nameof(SearchText));
            }
        }

        public bool IsSearchActive
        {
            // Whitespace-only text counts as no search.
            get => !string.IsNullOrWhiteSpace(_searchText);
        }

        public TreeItemViewModel? SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        internal bool ShowAllFiles
        {
            get => _showAllFiles;
            set
            {
                _showAllFiles = value;
                UpdateFilesList();
            }
        }

        internal void SetHideDeleted(bool value)
        {
            _hideDeleted = value;
            UpdateFilesList();
            // UpdateFilesList runs first so that _files exists. ApplyFilter then repeats the
            // search with the new include-deleted flag.
            ApplyFilter();
        }

        internal void UpdateFilesList()
        {
            var files = new ObservableCollection<TreeItemViewModel>();
            // With no tree selection and neither show-all nor search, the view wraps an empty
            // collection.
            if (_showAllFiles || IsSearchActive)
            {
                files = _filesTree.FileItems;
            }
            else if (_filesTree.SelectedItem != null)
            {
                files = _filesTree.SelectedItem.Children;
            }

            // GetDefaultView returns one shared view per collection instance, so this replaces any
            // filter already set on that view.
            var collectionView = CollectionViewSource.GetDefaultView(files);
            collectionView.Filter = Filter;
            Files = collectionView;
        }

        /// <summary>
        /// Applies the same category and deleted rules as the view filter to RestoreFileInfo
        /// entries, matching by extension; search text is not considered.
        /// </summary>
        internal bool IsFileIncludedInRestoreList(RestoreFileInfo restoreFileInfo)
        {
            if (SelectedCategory.Category != PredefinedBackupFileCategory.BsAllFiles)
            {
                string? extension = restoreFileInfo.Extension;
                if (!_backupFileCategoryToExtensionMapper.BelongsToCategory(SelectedCategory.Category, extension))
                {
                    return false;
                }
            }

            if (_hideDeleted && restoreFileInfo.IsDeleted)
            {
                return false;
            }

            return true;
        }

        private void ApplyFilter()
        {
            // Deleted files are included in the search only when they are not being hidden. The
            // result is kept as a set of node ids for Filter.
            _filtered = _sortFilter.SortFilter(
                _searchText,
                string.Empty,
                !_hideDeleted,
                SortColumn.Name,
                SortOrder.Ascending);

            _files!.Refresh();
            SearchStateChanged(this, EventArgs.Empty);
            RaisePropertyChanged(nameof(IsSearchActive));
            RaisePropertyChanged(nameof(VisibleFilesCheckState));
        }

        private bool Filter(object o)
        {
            var file = (TreeItemViewModel)o;
            var belongsToSelectedCategory = true;
            // Only file items are tested against the category, using their Type. Other tree items
            // always pass this test.
            if (SelectedCategory.Category != PredefinedBackupFileCategory.BsAllFiles &&
                o is FileItemViewModel fileItem)
            {
                belongsToSelectedCategory =
                    _backupFileCategoryToExtensionMapper.BelongsToCategory(
                        SelectedCategory.Category,
                        fileItem.Type);
            }

            var isInFilter = _filtered?.Contains(file.NodeId) ?? true;

            return belongsToSelectedCategory && isInFilter;
        }

        private void SetFilesChecked(bool value)
        {
            // In list mode the root is toggled. Otherwise the parent of the first visible item is
            // toggled, which relies on the visible items sharing that parent. An empty view
            // toggles nothing.
            if (_isInListMode())
            {
                //In the list mode for checking all files in a folder set the root as a parent anyway.
                _filesTree.RootItem.IsChecked = value;
            }
            else
            {
                var firstFile = _files!.OfType<TreeItemViewModel>().FirstOrDefault();
                var parent = firstFile?.Parent;
                if (parent != null)
                {
                    parent.IsChecked = value;
                }
            }
        }

        private void UpdateCategoriesSize(List<RestoreFileInfo> files)
        {
            // With no files, IsSizeCalculated stays false on every category.
            if (files.Count == 0)
            {
                return;
            }

            // The keys cover every enum member, so the lookups below never miss.
            var fileSizeOfCategory = EnumOperations
                .GetMembers<PredefinedBackupFileCategory>()
                .ToDictionary(category => category, _ => 0ul);

            foreach (var file in files)
            {
                if (file.IsDirectory)
                {
                    continue;
                }

                // A non-directory file adds its size to BsAllFiles and to the first other matching
                // category, then stops because of the break. For example, if a 10-byte file
                // matches a category listed before BsAllFiles, only that category gains 10.
                foreach (var categoryInfo in AllCategories)
                {
                    if (categoryInfo.Category == PredefinedBackupFileCategory.BsAllFiles)
                    {
                        fileSizeOfCategory[categoryInfo.Category] += file.Size;
                    }
                    else if (_backupFileCategoryToExtensionMapper.BelongsToCategory(categoryInfo.Category, file.Extension))
                    {
                        fileSizeOfCategory[categoryInfo.Category] += file.Size;
                        break;
                    }
                }
            }

            // The category items are updated on the UI thread, since the selector reads FilesSize
            // and IsSizeCalculated.
            Executers.InUiAsync(() =>
            {
                foreach (var categoryInfo in AllCategories)
                {
                    categoryInfo.FilesSize = fileSizeOfCategory[categoryInfo.Category];
                    categoryInfo.IsSizeCalculated = true;
                }
            }, System.Windows.Threading.DispatcherPriority.Normal);
        }
    }
}
