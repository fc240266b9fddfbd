/*
 * Immutable data for a storage error dialog, holding the storage name, the dialog mode and the
 * error to display.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.UI.Framework.Mvvm;
using BackupError = NorveVia.Pure.RestoreTool.Services.BackupError;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    [UsedImplicitly]
    public sealed class StorageErrorDialogViewModel : BaseViewModel
    {
        public StorageErrorDialogViewModel(string name, StorageErrorDialogMode mode, BackupError error)
        {
            StorageName = name;
            Error = error;
            DialogMode = mode;
        }

        public StorageErrorDialogMode DialogMode { get; }

        /// <summary>
        /// False for a null or empty name, so the view can leave the name out.
        /// </summary>
        public bool IsStorageNameAvailable => !string.IsNullOrEmpty(StorageName);

        public string StorageName { get; }

        public BackupError Error { get; }
    }
}
