/*
 * Opens backup-side views and dialogs for the restore tool and is served by
 * RestoreToolViewLauncher. StorageErrorDialogMode, ResolveConflictAction and
 * AskStoragePasswordCallback are aliased to the tool's own ViewModel types.
 */
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using StorageErrorDialogMode = NorveVia.Pure.RestoreTool.ViewModel.StorageErrorDialogMode;
using ResolveConflictAction = NorveVia.Pure.RestoreTool.ViewModel.ResolveConflictAction;
using AskStoragePasswordCallback = NorveVia.Pure.RestoreTool.ViewModel.AskStoragePasswordCallback;

namespace NorveVia.Pure.RestoreTool.Services
{
    public interface IBackupViewLauncher
    {
        void ShowStorageErrorDialog(string storageName, StorageErrorDialogMode mode, BackupError error);

        /// <summary>
        /// Returns nothing; the password answer reaches the caller through the callback.
        /// </summary>
        void ShowAskStoragePasswordDialog(string storageName, AskStoragePasswordCallback askStoragePasswordCallback);

        void ShowBackupTasksInStorage(string storageId);

        void ShowBackupReport();

        void ShowSelectStorage();

        void ShowRestoreFiles(string backupId, string backupName, string storageId);

        void ShowRestoreFileVersions(string restoreTaskProfile, string filename);

        void ShowSelectRestoreDestination(string restoreTaskProfile);

        /// <summary>
        /// The conflict dialog's outcome comes back through the two callbacks, since the method
        /// returns void.
        /// </summary>
        void ShowRestoreConflictDialog(string filename, BackupError error, ResolveConflictAction resolveConflictAction, System.Action cancelAction);
    }
}
