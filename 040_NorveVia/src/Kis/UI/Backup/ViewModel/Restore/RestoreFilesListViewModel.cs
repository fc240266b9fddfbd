/*
 * Shows the files of a restore tree as a filtered list that combines a category choice, a
 * debounced text search and a hide-deleted switch. UpdateFilesList picks the source from the tree
 * (every file item when showing all or searching, otherwise the children of the tree's selected
 * node) and wraps it in the default collection view with Filter as its predicate. ApplyFilter asks
 * the sort filter for matching node ids, which Filter then checks. A tri-state check value reports
 * and sets the check state of the visible files. Category sizes are summed on a background task,
 * then assigned through InUiAsync.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Properties;
using NorveVia.Kis.UI.Backup.Services.Tasks.Events;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.Services.UI;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Throttlers;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
  public sealed class RestoreFilesListViewModel : BaseViewModel
  {
    private bool _showAllFiles;
    private bool _hideDeleted;
    private string _searchText;
    private RestoreFilesListCategoryItemViewModel _selectedCategory;
    private TreeItemViewModel _selectedItem;
    /// <summary>
    /// Node ids returned by the last search; while null, before ApplyFilter first runs, Filter lets
    /// every item pass the search check.
    /// </summary>
    private ISet<long> _filtered;
    private ICollectionView _files;
    private readonly RestoreFilesTreeViewModel _filesTree;
    private readonly ISortFilter _sortFilter;
    private readonly BackupFileCategoryToExtensionMapper _backupFileCategoryToExtensionMapper;
    private readonly IDeferredAction _deferredApplyFilterAction;
    private readonly Func<bool> _isInListMode;

    public RestoreFilesListViewModel(
      IEnumerable<RestoreFileInfo> filesList,
      RestoreFilesTreeViewModel filesTree,
      BackupFileCategoryToExtensionMapper backupFileCategoryToExtensionMapper,
      ISortFilter sortFilter,
      Func<bool> isInListMode)
    {
      _filesTree = Guard.EnsureArgumentIsNotNull(filesTree, null, nameof (filesTree));
      _backupFileCategoryToExtensionMapper = Guard.EnsureArgumentIsNotNull(backupFileCategoryToExtensionMapper, null, nameof (backupFileCategoryToExtensionMapper));
      _sortFilter = Guard.EnsureArgumentIsNotNull(sortFilter, null, nameof (sortFilter));
      _isInListMode = Guard.EnsureArgumentIsNotNull(isInListMode, null, nameof (isInListMode));
      // Starts from the tree's setting; after this it changes only through SetHideDeleted.
      this._hideDeleted = this._filesTree.HideDeleted;
      this._filesTree.SelectedItemChanged += (s, a) => this.UpdateFilesList();
      this._filesTree.BulkCheckStateChanged += (s, a) => this.RaisePropertyChanged("VisibleFilesCheckState");
      // Repeated SearchText sets within ApplyFilterTimeout collapse into one ApplyFilter call.
      this._deferredApplyFilterAction = DeferredActionFactory.CreateDebouncerOnUi(new Action(this.ApplyFilter), TreeListBox.ApplyFilterTimeout);
      this.ClearSearchCommand = new DelegateCommand((Action) (() => this.SearchText = string.Empty));
      // Template is left out; every other enum member, All included, becomes a selectable
      // category.
      RestoreFilesListCategoryItemViewModel[] selectableCategories = EnumOperations.GetMembers<PredefinedBackupFileCategory>().Where<PredefinedBackupFileCategory>(category => category != PredefinedBackupFileCategory.Template).Select<PredefinedBackupFileCategory, RestoreFilesListCategoryItemViewModel>(category => new RestoreFilesListCategoryItemViewModel()
      {
        Category = category
      }).ToArray<RestoreFilesListCategoryItemViewModel>();
      this.AllCategories = new ObservableCollection<RestoreFilesListCategoryItemViewModel>(selectableCategories);
      // All is the starting category, so no extension filtering applies at first; First throws if
      // All is absent from the list.
      this._selectedCategory = this.AllCategories.First<RestoreFilesListCategoryItemViewModel>(categoryInfo => categoryInfo.Category == PredefinedBackupFileCategory.All);
      // filesList is enumerated by ToList on the worker task, so the size totals are computed off
      // the calling thread.
      Task.Factory.StartNew((Action) (() => this.UpdateCategoriesSize(filesList.ToList<RestoreFileInfo>())));
    }

    public event EventHandler CategoryChanged = (o, a) => { };

    public event EventHandler SearchStateChanged = (o, a) => { };

    public ICommand ClearSearchCommand { get; }

    public ICollectionView Files
    {
      get => this._files;
      private set => this.SetProperty<ICollectionView>(ref this._files, value, (Action) (() => this.RaisePropertyChanged("VisibleFilesCheckState")));
    }

    /// <summary>
    /// Holds the requested value while the setter pushes checks, so reads during that push return
    /// it instead of recomputing from partly updated items.
    /// </summary>
    private CheckedState _checkedState = new CheckedState();

    public bool? VisibleFilesCheckState
    {
      get {
        if (this._checkedState.IsCached) {
          return this._checkedState.IsChecked;
        } else {
          // Enumerating the view yields only items that pass Filter; deleted items are skipped
          // while hidden. An empty list makes the first All true, so it reads as checked; items
          // true and false give null.
          IEnumerable<bool?> source = _files.OfType<TreeItemViewModel>().Where(child => !_hideDeleted || !child.IsDeleted).Select(file => file.IsChecked);

          if (source.All(childIsChecked => childIsChecked == true)) {
            return true;
          }

          else if (source.All(childIsChecked => childIsChecked == false)) {
            return false;
          }

          return new bool?();
        }
      }
      set {
        bool? nullable = value;

        // An indeterminate value from the UI is ignored; only true or false is pushed to the
        // files.
        if (!nullable.HasValue) {
          return;
        }

        this._checkedState.IsChecked = new bool?(nullable.Value);
        this._checkedState.IsCached = true;
        this.SetFilesChecked(nullable.Value);
        this.RaisePropertyChanged("VisibleFilesCheckState");
        // Cleared after the notification so later reads recompute from the items.
        this._checkedState.IsCached = false;
      }
    }

    public ObservableCollection<RestoreFilesListCategoryItemViewModel> AllCategories { get; }

    public RestoreFilesListCategoryItemViewModel SelectedCategory
    {
      get => this._selectedCategory;
      set => this.SetProperty<RestoreFilesListCategoryItemViewModel>(ref this._selectedCategory, value, (Action) (() => {
        // Refresh re-runs Filter with the new category before listeners are told.
        this._files.Refresh();
        this.RaisePropertyChanged("VisibleFilesCheckState");
        this.CategoryChanged.Invoke(this, EventArgs.Empty);
      }));
    }

    public string SearchText
    {
      get => this._searchText;
      set
      {
        // Null is stored as empty text; IsSearchActive is raised later by ApplyFilter, after the
        // debounce.
        this._searchText = value ?? string.Empty;
        this._deferredApplyFilterAction.Execute();
        this.RaisePropertyChanged("SearchText");
      }
    }

    public bool IsSearchActive => !string.IsNullOrWhiteSpace(this._searchText);

    public TreeItemViewModel SelectedItem
    {
      get => this._selectedItem;
      set => this.SetProperty<TreeItemViewModel>(ref this._selectedItem, value);
    }

    public bool ShowAllFiles
    {
      get => this._showAllFiles;
      set {
        this._showAllFiles = value;
        this.UpdateFilesList();
      }
    }

    public void SetHideDeleted(bool value)
    {
      this._hideDeleted = value;
      this.UpdateFilesList();
      this.ApplyFilter();
    }

    public void UpdateFilesList()
    {
      ObservableCollection<TreeItemViewModel> observableCollection = new ObservableCollection<TreeItemViewModel>();
      // A search looks across the whole tree's flat file list, not only the selected folder; with
      // no selection and neither option set, the list is empty.
      if (this._showAllFiles || this.IsSearchActive) {
        observableCollection = this._filesTree.FileItems;
      } else if (this._filesTree.SelectedItem != null) {
        observableCollection = this._filesTree.SelectedItem.Children;
      }
      // The default view belongs to the collection instance, so this Filter also applies to other
      // bindings to the same collection.
      ICollectionView view = CollectionViewSource.GetDefaultView(observableCollection);
      view.Filter = new Predicate<object>(this.Filter);
      this.Files = view;
    }

    /// <summary>
    /// Checks a RestoreFileInfo against the same category and deleted rules as Filter, using its
    /// Extension, but without the search ids.
    /// </summary>
    public bool IsFileIncludedInRestoreList(RestoreFileInfo restoreFileInfo)
    {
      if (this.SelectedCategory.Category != PredefinedBackupFileCategory.All)
      {
        string extensionToBelong = restoreFileInfo.Extension;
        if (!this._backupFileCategoryToExtensionMapper.BelongsToCategory(this.SelectedCategory.Category, extensionToBelong))
          return false;
      }
      return (!this._hideDeleted || !restoreFileInfo.IsDeleted) && true;
    }

    private void ApplyFilter()
    {
      // Deleted items are included in the search only while they are not hidden; results are
      // requested by name with no sort order.
      this._filtered = this._sortFilter.SortFilter(this._searchText, string.Empty, !this._hideDeleted, SortColumn.Name, SortOrder.None);
      this._files.Refresh();
      this.SearchStateChanged.Invoke(this, EventArgs.Empty);
      this.RaisePropertyChanged("IsSearchActive");
      this.RaisePropertyChanged("VisibleFilesCheckState");
    }

    private bool Filter(object o)
    {
      TreeItemViewModel treeItemViewModel = (TreeItemViewModel) o;
      bool flag = true;
      // The category check applies only to file items; other tree items such as folders keep flag
      // true, so with a specific category chosen a folder still shows.
      if (this.SelectedCategory.Category != PredefinedBackupFileCategory.All && o is FileItemViewModel fileItemViewModel)
      {
        string extensionToBelong = fileItemViewModel.Type;
        flag = this._backupFileCategoryToExtensionMapper.BelongsToCategory(this.SelectedCategory.Category, extensionToBelong);
      }
      // With no search result yet, the null result falls back to true.
      bool isInFiltered = this._filtered?.Contains(treeItemViewModel.NodeId) ?? true;
      return flag & isInFiltered;
    }

    private void SetFilesChecked(bool value)
    {
      // In list mode the whole tree's root takes the value; otherwise it is set on the parent of
      // the first visible item, and nothing happens when the view is empty.
      if (this._isInListMode())
      {
        this._filesTree.RootItem.IsChecked = new bool?(value);
      }
      else
      {
        TreeItemViewModel parent = this._files.OfType<TreeItemViewModel>().FirstOrDefault<TreeItemViewModel>()?.Parent;
        if (parent == null)
          return;
        parent.IsChecked = new bool?(value);
      }
    }

    private void UpdateCategoriesSize(List<RestoreFileInfo> files)
    {
      // With no files the sizes are never marked as calculated.
      if (files.Count == 0) {
        return;
      }

      // Every enum member starts at zero, including Template, so any category lookup below finds a
      // key.
      Dictionary<PredefinedBackupFileCategory, ulong> fileSizeOfCategory = EnumOperations.GetMembers<PredefinedBackupFileCategory>().ToDictionary(category => category, _ => 0ul);

      foreach (RestoreFileInfo file in files) {
        if (file.IsDirectory) {
          continue;
        }

        // A file adds its size to All when All is reached, and to the first other category whose
        // extensions include it; the break ends the scan there.
        foreach (RestoreFilesListCategoryItemViewModel categoryInfo in AllCategories) {
          if (categoryInfo.Category == PredefinedBackupFileCategory.All) {
            fileSizeOfCategory[categoryInfo.Category] += file.Size;
          } else if (_backupFileCategoryToExtensionMapper.BelongsToCategory(categoryInfo.Category, file.Extension)) {
            fileSizeOfCategory[categoryInfo.Category] += file.Size;

            break;
          }
        }
      }

      // Totals are assigned through InUiAsync because the category items are bound view models;
      // directories were skipped, so only file sizes count.
      this.InUiAsync(() => {
        foreach (RestoreFilesListCategoryItemViewModel categoryInfo in AllCategories) {
          categoryInfo.FilesSize = fileSizeOfCategory[categoryInfo.Category];
          categoryInfo.IsSizeCalculated = true;
        }
      });
    }
  }
}
