/*
 * View model for the screen that lists the saved versions of one file in a backup and lets the
 * user restore or preview one of them. The constructor takes the restore task and the file path
 * from the region context parameters. On navigation, two background tasks load the version history
 * and the file icon, and each hands its result to the UI through InUiAsync. Choosing a version
 * enables both commands. Restore writes that version's snapshot into the shared restore task
 * before moving on to destination selection, and Open previews that snapshot.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;
using System.Windows.Media;
using System.Windows.Threading;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore;

public sealed class FileVersionsViewModel : BaseViewModel, INavigationAware
{
    public const string RestoreTaskParameter = "restoreTask";
    public const string FilenameParameter = "filename";

    private static readonly ComponentTracer _tracer = ComponentTracer.Get("Backup");

    private FileVersionItemViewModel? _selectedFileVersion;
    private readonly RestoreTask _restoreTask;
    private string _filename;
    private ImageSource? _fileIcon;
    private ObservableCollection<FileVersionItemViewModel> _fileVersions = new ObservableCollection<FileVersionItemViewModel>();

    public FileVersionsViewModel(IBackupViewNavigator backupNavigator, RegionContextParametersRetriever retriever)
    {
        Guard.ArgumentIsNotNull(backupNavigator);
        Guard.ArgumentIsNotNull(retriever);

        RestoreCommand = new RelayCommand(() =>
        {
            // The restore task object comes from the navigation parameters and is changed in
            // place, so the destination step receives it with the chosen snapshot already set.
            _restoreTask.Snapshot = SelectedFileVersion.Snapshot;
            backupNavigator.ShowSelectRestoreDestination(_restoreTask);
        }, () => SelectedFileVersion is not null);

        OpenCommand = new RelayCommand(OpenFilePreview, () => SelectedFileVersion is not null);

        // The asserts report which parameter name is missing, and the Ensure calls reject a null
        // task and a null or blank filename.
        Guard.Assert(retriever.TryExtractParameter(RestoreTaskParameter, out RestoreTask? restoreTask), $"Missing parameter: {RestoreTaskParameter}");
        _restoreTask = Guard.EnsureArgumentIsNotNull(restoreTask, paramName: RestoreTaskParameter);

        Guard.Assert(retriever.TryExtractParameter(FilenameParameter, out string? filename), $"Missing parameter: {FilenameParameter}");
        _filename = Guard.EnsureArgumentIsNotNullOrWhiteSpace(filename, paramName: FilenameParameter);
    }

    public void OnNavigatedFrom(NavigationContext navigationContext)
    {
    }

    public bool IsNavigationTarget(NavigationContext navigationContext)
    {
        return true;
    }

    public void OnNavigatedTo(NavigationContext navigationContext)
    {
        // History and icon load independently; neither waits for the other, and each assigns its
        // property only inside its own InUiAsync callback.
        System.Threading.Tasks.Task.Factory.StartNew(LoadFileHistory);
        System.Threading.Tasks.Task.Factory.StartNew(LoadFileIcon);
    }

    public RelayCommand RestoreCommand { get; }
    public RelayCommand OpenCommand { get; }

    public ObservableCollection<FileVersionItemViewModel> FileVersions
    {
        get => _fileVersions;
        set => SetProperty(ref _fileVersions, value);
    }

    public FileVersionItemViewModel? SelectedFileVersion
    {
        get => _selectedFileVersion;
        // Both commands can run only when a version is selected, so each selection change
        // re-evaluates their CanExecute.
        set => SetProperty(ref _selectedFileVersion, value, () =>
        {
            RestoreCommand.RaiseCanExecuteChanged();
            OpenCommand.RaiseCanExecuteChanged();
        });
    }

    public string BackupName => _restoreTask.TaskName;

    /// <summary>
    /// Only the last path segment is shown, while _filename keeps the full path used for history
    /// lookup, preview and icon.
    /// </summary>
    public string FileName => Path.GetFileName(_filename);

    public ImageSource? FileIcon
    {
        get => _fileIcon;
        private set => SetProperty(ref _fileIcon, value);
    }

    private void LoadFileHistory()
    {
        _tracer.TraceInformation($"Searching the file versions for {_filename}");

        // On any result other than Ok the list keeps its current contents, which is empty when the
        // screen first opens, and nothing is shown to the user.
        if (_restoreTask.GetFileHistory(_filename, out IReadOnlyCollection<FileHistoryEntry> fileHistory) != BackupError.Ok)
        {
            return;
        }

        // Entries are ordered by descending snapshot and numbered down from the count: with 3
        // entries, the highest snapshot gets 3, then 2, then 1. The query is lazy, so it is
        // actually evaluated when the collection is built in the UI callback.
        var fileVersions = fileHistory.OrderByDescending(entry => entry.Snapshot)
            .Select((entry, index) => new FileVersionItemViewModel((uint)(fileHistory.Count - index), entry.Snapshot));

        InUiAsync(() =>
        {
            FileVersions = new ObservableCollection<FileVersionItemViewModel>(fileVersions);
        });
    }

    private void LoadFileIcon()
    {
        var fileExtension = Path.GetExtension(_filename); // Current implementation uses extension, not filename
        ImageSource? icon = null;
        if (!string.IsNullOrEmpty(fileExtension))
        {
            icon = IconRetriever.GetIconForType(fileExtension);
        }

        // Used when there is no extension or the type lookup returned null.
        icon ??= IconRetriever.GetIcon(string.Empty);

        InUiAsync(() => FileIcon = icon);
    }

    private void OpenFilePreview()
    {
        // The null-forgiving operator relies on OpenCommand's CanExecute requiring a selection.
        FilePreviewLauncher.OpenFilePreview(_restoreTask, _filename, SelectedFileVersion!.Snapshot);
    }
}
