/*
 * Immutable view model that holds the storage name, dialog mode and backup error a storage error
 * dialog shows; all three are set once in the constructor.
 */
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class StorageErrorDialogViewModel : BaseViewModel
{
    public StorageErrorDialogViewModel(string name, StorageErrorDialogMode mode, BackupError error)
    {
        StorageName = name;
        Error = error;
        DialogMode = mode;
    }

    public StorageErrorDialogMode DialogMode { get; }

    public bool IsStorageNameAvailable => !string.IsNullOrEmpty(StorageName);

    public string StorageName { get; }
    public BackupError Error { get; }
}
