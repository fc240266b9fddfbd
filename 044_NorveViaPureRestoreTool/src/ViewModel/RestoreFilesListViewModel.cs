using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.Pure.RestoreTool.ViewModel.FilesTree;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Throttlers;

namespace NorveVia.Pure.RestoreTool.ViewModel;

/// <summary>
///     Restore files list view model
/// </summary>
public sealed class RestoreFilesListViewModel : BaseViewModel
{
    private bool _showAllFiles;
    private ICollectionView _files;
    private readonly RestoreFilesTreeViewModel _filesTree;
    private PredefinedBackupFileCategory _selectedCategory = PredefinedBackupFileCategory.All;
    /// <summary>
    /// Caches the bulk check value while SetFilesChecked runs, so each item change does not rescan
    /// the whole view.
    /// </summary>
    private CheckedState _checkedState = new();
    private bool _hideDeleted;
    private readonly ISortFilter _sortFilter;
    private string _searchText;
    private readonly BackupFileCategoryToExtensionMapper _backupFileCategoryToExtensionMapper;
    private readonly IDeferredAction _deferredApplyFilterAction;
    private readonly Func<bool> _isInListMode;
    private TreeItemViewModel _selectedItem;
    /// <summary>
    /// Node ids that passed the last search. Null means no search has been applied yet, and then
    /// every item passes.
    /// </summary>
    private ISet<long> _filtered;

    /// <summary>
    ///     Creates referent <see cref="RestoreFilesListViewModel"/>
    /// </summary>
    /// <param name="filesTree">
    ///     Restore files tree view model
    /// </param>
    /// <param name="backupFileCategoryToExtensionMapper">
    ///     Backup files categories to extensions mapper
    /// </param>
    /// <param name="sortFilter">Sort filter</param>
    /// <param name="isInListMode">Flag, indicates is a "Show all files" enabled</param>
    public RestoreFilesListViewModel(RestoreFilesTreeViewModel filesTree,
                                     BackupFileCategoryToExtensionMapper backupFileCategoryToExtensionMapper,
                                     ISortFilter sortFilter,
                                     Func<bool> isInListMode)
    {
        _filesTree = Guard.EnsureArgumentIsNotNull(filesTree);
        _backupFileCategoryToExtensionMapper = Guard.EnsureArgumentIsNotNull(backupFileCategoryToExtensionMapper);
        _sortFilter = Guard.EnsureArgumentIsNotNull(sortFilter);
        _isInListMode = Guard.EnsureArgumentIsNotNull(isInListMode);

        // Starts from the tree's current deleted setting. Later changes arrive through
        // HideDeleted.
        _hideDeleted = _filesTree.HideDeleted;
        _filesTree.SelectedItemChanged += (_, _) => UpdateFilesList();
        _filesTree.BulkCheckStateChanged += (_, _) => RaisePropertyChanged(nameof(VisibleFilesCheckState));

        // Search typing is debounced on the UI thread, so ApplyFilter runs only after input
        // pauses.
        _deferredApplyFilterAction =
            DeferredActionFactory.CreateDebouncerOnUi(ApplyFilter,
                                                      TreeListBox.ApplyFilterTimeout,
                                                      DispatcherPriority.Normal);

        ClearSearchCommand = new DelegateCommand(() => SearchText = string.Empty);

        // OtherFiles is left out of the selectable categories.
        AllCategories =
            new ObservableCollection<PredefinedBackupFileCategory>(typeof(PredefinedBackupFileCategory).GetEnumValues()
                                                                                                       .OfType<PredefinedBackupFileCategory>()
                                                                                                       .Where(category
                                                                                                                  => category
                                                                                                                     != PredefinedBackupFileCategory.OtherFiles));
    }

    /// <summary>
    ///     Command for clearing search string 
    /// </summary>
    public ICommand ClearSearchCommand { get; }

    /// <summary>
    ///     Collection of files
    /// </summary>
    public ICollectionView Files
    {
        get => _files;

        private set
        {
            _files = value;

            RaisePropertyChanged(nameof(Files));
            // Replacing the view changes which items are visible, so the aggregate check state
            // must be re-evaluated.
            RaisePropertyChanged(nameof(VisibleFilesCheckState));
        }
    }

    /// <summary>
    ///     Indicates the state of the checkbox when several files are selected.
    ///     If there are any checked files, then the checkbox is in a <see langword="true"/> state,<para/>
    ///     if all elements are unchecked, then the checkbox is in a <see langword="false"/> state,<para/>
    ///     otherwise the checkbox is in an <see langword="null"/> state.
    /// </summary>
    /// <inheritdoc cref="TreeItemViewModel.IsChecked"/>
    public bool? VisibleFilesCheckState
    {
        get
        {
            if (_checkedState.IsCached)
            {
                return _checkedState.IsChecked;
            }

            // Deleted items count only when they are shown. An empty view yields true, because All
            // on an empty sequence is true.
            var childrenChecked = _files.OfType<TreeItemViewModel>()
                                        .Where(child => !_hideDeleted || !child.IsDeleted)
                                        .Select(file => file.IsChecked);

            return childrenChecked.All(childIsChecked => childIsChecked == true)
                       ? true
                       : childrenChecked.All(childIsChecked => childIsChecked == false)
                           ? false
                           : null;
        }

        set
        {
            // The indeterminate state cannot be set by the user, so null is ignored.
            if (!value.HasValue)
            {
                return;
            }

            _checkedState.IsChecked = value.Value;
            // The cached value is served to property reads during the change, then dropped so
            // later reads recompute it.
            _checkedState.IsCached = true;
            SetFilesChecked(value.Value);
            RaisePropertyChanged(nameof(VisibleFilesCheckState));
            _checkedState.IsCached = false;
        }
    }

    /// <summary>
    ///     List of files categories
    /// </summary>
    public ObservableCollection<PredefinedBackupFileCategory> AllCategories { get; }

    /// <summary>
    ///     Selected files category
    /// </summary>
    public PredefinedBackupFileCategory SelectedCategory
    {
        get => _selectedCategory;

        set
        {
            if (_selectedCategory == value)
            {
                return;
            }

            _selectedCategory = value;
            // The category filter is applied before notifying, so listeners see the refreshed
            // view.
            _files.Refresh();
            RaisePropertyChanged(nameof(SelectedCategory));
            RaisePropertyChanged(nameof(VisibleFilesCheckState));
            CategoryChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    ///     Search string
    /// </summary>
    public string SearchText
    {
        get => _searchText;

        set
        {
            // Null becomes empty, so IsSearchActive and the sort filter never receive null.
            _searchText = value ?? string.Empty;
            _deferredApplyFilterAction.Execute();
            RaisePropertyChanged(nameof(SearchText));
        }
    }

    /// <summary>
    ///     Active state of searching
    /// </summary>
    public bool IsSearchActive => !string.IsNullOrWhiteSpace(_searchText);

    /// <summary>
    ///     Selected tree item
    /// </summary>
    public TreeItemViewModel SelectedItem
    {
        get => _selectedItem;

        set
        {
            _selectedItem = value;
            RaisePropertyChanged(nameof(SelectedItem));
        }
    }

    /// <summary>
    ///     Fired when selected category has been changed by user
    /// </summary>
    public event EventHandler CategoryChanged = delegate { };

    /// <summary>
    ///     Fired when search state has been changed
    /// </summary>
    public event EventHandler SearchStateChanged = delegate { };

    /// <summary>
    ///     Whether should show all files
    /// </summary>
    internal bool ShowAllFiles
    {
        get => _showAllFiles;

        set
        {
            _showAllFiles = value;
            UpdateFilesList();
        }
    }

    /// <summary>
    ///     Whether should hide deleted files and folders
    /// </summary>
    internal bool HideDeleted
    {
        set
        {
            _hideDeleted = value;
            UpdateFilesList();
            // Deleted visibility affects both the item source and the search result set, so both
            // are rebuilt.
            ApplyFilter();
        }
    }

    /// <summary>
    ///     Updates tree of files and folders to show
    /// </summary>
    internal void UpdateFilesList()
    {
        var view = new ObservableCollection<TreeItemViewModel>();

        // With "show all" on or a search active, the flat list of all files is shown. Otherwise
        // only the children of the selected folder are shown, or an empty list when nothing is
        // selected.
        if (_showAllFiles || IsSearchActive)
        {
            view = _filesTree.FileItems;
        }
        else if (_filesTree.SelectedItem != null)
        {
            view = _filesTree.SelectedItem.Children;
        }

        var wrapper = CollectionViewSource.GetDefaultView(view);
        // The filter is set on the shared default view after it is obtained, and then assigned so
        // bindings refresh.
        wrapper.Filter = Filter;    // Do not move this to ICollectionView constructor
        Files = wrapper;
    }

    /// <summary>
    ///     Checks if it's file should be restored in
    ///     current conditions (hide deleted and current selected category) 
    /// </summary>
    internal bool IsFileIncludedInRestoreList(in RestoreFileInfo restoreFileInfo)
    {
        if (SelectedCategory != PredefinedBackupFileCategory.All)
        {
            var extension = restoreFileInfo.Extension;

            if (!_backupFileCategoryToExtensionMapper.BelongsToCategory(SelectedCategory, extension))
            {
                return false;
            }
        }

        // Files pass unless deleted items are hidden and this file is deleted.
        return !(_hideDeleted && restoreFileInfo.IsDeleted);
    }

    private void ApplyFilter()
    {
        // The search result is always sorted by name, ascending. Deleted entries are included only
        // when they are shown.
        _filtered = _sortFilter.SortFilter(_searchText,
                                           string.Empty,
                                           !_hideDeleted,
                                           SortColumn.Name,
                                           SortOrder.Ascending);

        // Refreshes the view before notifying listeners, so they read the new search result.
        _files.Refresh();
        SearchStateChanged(this, EventArgs.Empty);
        RaisePropertyChanged(nameof(IsSearchActive));
        RaisePropertyChanged(nameof(VisibleFilesCheckState));
    }

    private bool Filter(object o)
    {
        var childItem = (TreeItemViewModel)o;
        var result = true;

        // The category check applies only to files. Folders always pass it.
        if (SelectedCategory != PredefinedBackupFileCategory.All && childItem is FileItemViewModel fileItemViewModel)
        {
            result = _backupFileCategoryToExtensionMapper.BelongsToCategory(SelectedCategory, fileItemViewModel.Type);
        }

        var search = _filtered?.Contains(childItem.NodeId) ?? true;

        return result && search;
    }

    private void SetFilesChecked(in bool value)
    {
        // In list mode the root is toggled, which changes every item. Otherwise the common parent
        // of the visible items is toggled.
        if (_isInListMode())
        {
            _filesTree.RootItem.IsChecked = value;
            return;
        }

        // All visible items share one parent, so it is taken from the first item. An empty view
        // changes nothing.
        var item = _files.OfType<TreeItemViewModel>().FirstOrDefault()?.Parent;

        if (item != null)
        {
            item.IsChecked = value;
        }
    }
}
