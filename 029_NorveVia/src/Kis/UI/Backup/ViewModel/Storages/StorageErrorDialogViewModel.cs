/*
 * View model for a storage error dialog that holds the storage name, dialog mode and backup error
 * as read-only values set once in the constructor.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{
    using NorveVia.Kis.UI.Backup.Models;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class StorageErrorDialogViewModel : BaseViewModel
    {
        public StorageErrorDialogViewModel(string name, StorageErrorDialogMode mode, BackupError error)
        {
            this.StorageName = name;
            this.Error = error;
            this.DialogMode = mode;
        }

        public StorageErrorDialogMode DialogMode { get; }

        /// <summary>
        /// False for a null or empty name, so the view can hide the name.
        /// </summary>
        public bool IsStorageNameAvailable => !string.IsNullOrEmpty(this.StorageName);

        public string StorageName {  get; }

        public BackupError Error {  get; }
    }
}
