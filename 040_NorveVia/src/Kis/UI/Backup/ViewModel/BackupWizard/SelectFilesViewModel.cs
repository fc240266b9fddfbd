/*
 * Backs the wizard page where the user picks backup folders and file categories, keeping a folder
 * list and per-folder, per-category and total counts in step with the wizard's DataSet. Folder
 * changes from drag-and-drop, the browse interaction or the remove command are first written to
 * DataSet, then UpdateFolders rebuilds Items and calls StatisticsChanged to refresh the counts on
 * the UI thread. Activate subscribes to file-type selection changes and registers this object as a
 * DataSet observer, and Deactivate undoes both, so the two calls must come in pairs. Category and
 * hidden/system toggles write straight into DataSet.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.DiskScanner;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts;
using NorveVia.Kis.UI.Backup.Services.Wizard;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

[UiEventStatistics]
public sealed class SelectFilesViewModel : BaseBackupWizardViewModel, IUiEventModifierForCommandClick, IBackupDataSetObserver
{
    private ulong _totalFilesCount;
    private ulong _totalFilesSize;

    public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new();

    public SelectFilesViewModel(IWizardEventProvider wizardEventProvider, IBackupViewNavigator backupNavigator, NorveVia.UI.Common.Navigation.RegionContextParametersRetriever parametersRetriever, TaskSettingsApplier taskSettingsApplier, Models.Tasks.BackupTaskRepository backupTaskRepository, BackupDraftFactory backupDraftFactory, BackupWizardNavigationService wizardNavigationService, KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender, NorveVia.UI.Common.Services.BackNavigationService backNavigationService)
        : base(wizardEventProvider, backupNavigator, parametersRetriever, taskSettingsApplier, backupTaskRepository, backupDraftFactory, wizardNavigationService, uiEventFactory, uiEventSender, backNavigationService)
    {
        // Dropped paths are filtered in turn: network paths and drive roots are skipped, and
        // entries failing LongPathDirectory.Exists are ignored. UpdateFolders runs once after the
        // whole batch, not once per path.
        DropFilesHandler = new DelegateCommand<string[]>(
            files => {
                Guard.EnsureIsNotNull(files);

                files.Where(s => !LongPath.CanBeNetworkPath(s))
                 .Where(s => !LongPath.IsDriveRoot(s))
                 .Where(LongPathDirectory.Exists)
                 .ForEach(AddFolder);

                UpdateFolders();
            },
            files => files != null);

        RemoveFolderCommand = new DelegateCommand<FolderInfoItem>(
            o => {
                DataSet.RemoveFolder(o.FullPath);
                UpdateFolders();
            },
            o => o is not null);

        SelectFilesByCategoryCommand = new DelegateCommand<FileCategoryViewModel>(
            o => {
                // Both the forward step and the return callback mark the navigation as internal
                // before showing a page, and the callback comes back to this page with the same
                // WizardData. A null parameter falls back to BackupFileCategory.Undefined.
                Navigation.SetIsInsideNavigation();
                BackupNavigator.ShowFilesByCategory(WizardData, o?.Category ?? BackupFileCategory.Undefined, () => {
                    Navigation.SetIsInsideNavigation();
                    BackupNavigator.ShowSelectFiles(WizardData);
                }, ConfirmNavigationRequest);
            });

        SelectFilesByFolderCommand = new DelegateCommand<FolderInfoItem>(
            o => {
                Navigation.SetIsInsideNavigation();
                BackupNavigator.ShowFilesByFolder(WizardData, o.FullPath, () => {
                    Navigation.SetIsInsideNavigation();
                    BackupNavigator.ShowSelectFiles(WizardData);
                }, ConfirmNavigationRequest);
            },
            o => o is not null);

        // The returned path goes through AddFolder, so it is passed through
        // LongPath.TryExpandSubstitutedPath before DataSet stores it.
        AddFolderCommand = new DelegateCommand(() => FileRequestInteraction.Raise(resultPath => {
            AddFolder(resultPath);
            UpdateFolders();
        }));

        // One FileCategoryViewModel per enum value except Undefined, followed by the system and
        // hidden toggles, each seeded from the current DataSet selection.
        FileTypes = Enum.GetValues<BackupFileCategory>()
            .Except([BackupFileCategory.Undefined])
            .Select(fileCategory => new FileCategoryViewModel(fileCategory, SelectFilesByCategoryCommand){ Selected = DataSet.IsSelectedCategoriesContain(fileCategory) }).Concat<FileTypeViewModel>(
            [
                new SystemFilesViewModel(){ Selected = DataSet.UseSystemFiles },
                new HiddenFilesViewModel(){ Selected = DataSet.UseHiddenFiles }
            ]).ToList();

        // Fills Items from the folders already in DataSet when the page is built.
        UpdateFolders();
    }

    public DataSetForBackup DataSet => WizardData.DataSet;

    public ICommand DropFilesHandler { get; }

    public ICommand RemoveFolderCommand { get; }

    public ICommand AddFolderCommand { get; }

    public ICommand SelectFilesByCategoryCommand { get; }

    public ICommand SelectFilesByFolderCommand { get; }

    public FolderInfoItem? SelectedFolder { get; set; }

    /// <summary>
    /// Derived from Items, so UpdateFolders raises its change notification after replacing Items.
    /// </summary>
    public bool AreFoldersSelected => Items.Any();

    public List<FileTypeViewModel> FileTypes { get; private set; }

    /// <summary>
    /// Computed on each read; OnFileTypeSelectionChanged raises its notification after every
    /// toggle.
    /// </summary>
    public bool HaveUnselectedFileCategories => FileTypes.Any(fileCategory => !fileCategory.Selected);

    public ObservableCollection<FolderInfoItem> Items { get; private set; } = [];

    public ulong TotalFilesCount { get => _totalFilesCount; private set => SetProperty(ref _totalFilesCount, value); }

    public ulong TotalFilesSize { get => _totalFilesSize; private set => SetProperty(ref _totalFilesSize, value); }

    /// <summary>
    /// Observer callback from DataSet; the work is posted with InUiAsync so item and property
    /// updates happen on the UI thread.
    /// </summary>
    public void StatisticsChanged()
    {
        InUiAsync(() => {
            foreach (var item in Items)
            {
                var folderData = DataSet.GetSelectedDataByFolder(item.FullPath);
                item.SelectedFilesCount = folderData.FilesCount;
                item.Size = folderData.TotalFilesSize;
                // FilesCount adds excluded files to the folder's known files, while
                // SelectedFilesCount holds only selected ones; for example 10 files plus 3
                // excluded gives 13.
                item.FilesCount = DataSet.GetDataByFolder(item.FullPath).FilesCount + (ulong)DataSet.GetExcludedFiles(item.FullPath).Count();
            }

            foreach (var category in FileTypes.OfType<FileCategoryViewModel>())
            {
                var data = DataSet.GetDataByCategory(category.Category);
                category.FileCount = data.FilesCount;
                category.FilesSize = data.TotalFilesSize;
            }

            var totalData = DataSet.GetTotalData();
            TotalFilesCount = totalData.FilesCount;
            TotalFilesSize = totalData.TotalFilesSize;
        });
    }

    public override void Activate()
    {
        base.Activate();
        
        FileTypes.ForEach(vm => vm.SelectionChanged += OnFileTypeSelectionChanged);
        // Monitoring starts after the selection handlers are attached.
        WizardData.DataSet.StartMonitoring(this);
    }

    public override void Deactivate()
    {
        base.Deactivate();
        
        FileTypes.ForEach(vm => vm.SelectionChanged -= OnFileTypeSelectionChanged);
        WizardData.DataSet.StopMonitoring(this);
    }

    /// <summary>
    /// Moving on is allowed only once at least one folder is listed.
    /// </summary>
    public override bool CanProceed() => Items.Any();

    void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
    {
        // Only the next, save and save-and-run clicks get the per-category selected counts
        // attached; other clicks pass through unchanged.
        if (command.Command == MoveToNextPageCommand || command.Command == SaveCommand || command.Command == SaveAndRunCommand)
        {
            var data = new SelectBackupFolderWindowNextData
            {
                Audio = DataSet.GetSelectedFilesCountByCategory(BackupFileCategory.Audio),
                Images = DataSet.GetSelectedFilesCountByCategory(BackupFileCategory.Images),
                Video = DataSet.GetSelectedFilesCountByCategory(BackupFileCategory.Video),
                Documens = DataSet.GetSelectedFilesCountByCategory(BackupFileCategory.Documents),
                FinancialDocuments = DataSet.GetSelectedFilesCountByCategory(BackupFileCategory.Financial),
                Other = DataSet.GetSelectedFilesCountByCategory(BackupFileCategory.Other),
            };
            builder.SetData(data);
        }
    }

    private void AddFolder(string path) => DataSet.AddFolder(LongPath.TryExpandSubstitutedPath(path));

    private void UpdateFolders()
    {
        // Optimization. It is a bottleneck because often re-creates big collection (with 100k+ items)
        FolderInfoItem[] newItems = DataSet.SelectedFolders.Aggregate(new Dictionary<string, FolderInfoItem>(StringComparer.Ordinal), (collection, folderName) => {
            collection[folderName] = new FolderInfoItem(folderName);
            return collection;
        }, collection => {
            Items.ForEach(folderInfo => {
                if (collection.ContainsKey(folderInfo.FullPath))
                {
                    collection[folderInfo.FullPath] = folderInfo;
                }
            });

            return collection.Values.ToArray();
        });

        // Items is replaced rather than edited, so its change is raised explicitly, and the footer
        // buttons re-check CanProceed.
        Items = new(newItems);
        RaisePropertyChanged(nameof(Items));
        RaisePropertyChanged(nameof(AreFoldersSelected));
        RaiseCanExecuteChangedFooterButtons();

        // Refreshes counts for the rebuilt items, including new ones that start without them.
        StatisticsChanged();
    }

    /// <summary>
    /// Maps each toggle onto DataSet: categories are selected or deselected, while the hidden and
    /// system flags are set directly. Any other subtype hits Guard.Fail.
    /// </summary>
    private void OnFileTypeSelectionChanged(FileTypeViewModel vm, bool isSelected)
    {
        switch (vm)
        {
            case FileCategoryViewModel category:
                if (isSelected)
                {
                    DataSet.SelectCategory(category.Category);
                }
                else
                {
                    DataSet.DeselectCategory(category.Category);
                }
                break;
            case HiddenFilesViewModel:
                DataSet.UseHiddenFiles = isSelected;
                break;
            case SystemFilesViewModel:
                DataSet.UseSystemFiles = isSelected;
                break;
            default:
                Guard.Fail($"{vm.GetType()} type is not supported");
                break;
        }

        RaisePropertyChanged(nameof(HaveUnselectedFileCategories));
    }
}
