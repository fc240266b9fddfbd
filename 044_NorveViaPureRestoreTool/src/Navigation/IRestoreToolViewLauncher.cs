/*
 * Entry points for opening the restore tool's screens and dialogs.
 * RestoreToolContainerBootstrapper maps this interface, IBackupViewLauncher and both path-browse
 * launcher interfaces to one RestoreToolViewLauncher registration.
 */
using NorveVia.Pure.RestoreTool.Encryption.Services;
using NorveVia.Pure.RestoreTool.Services;

namespace NorveVia.Pure.RestoreTool.Navigation
{
    public interface IRestoreToolViewLauncher
    {
        void ShowMainView();

        void ShowMainBackupView(bool isNeedAutoFindStorages = true);

        void ShowRestoreTaskSummaryDialog(RestoreTask restoreTask);

        void ShowSelectRestoreFiles(string storageId);

        void ShowRestoreTaskProgress(string restoreTaskProfile);

        void ShowSelectStorage();

        /// <summary>
        /// The only method here that returns a value: the caller receives the dialog's outcome as a
        /// bool.
        /// </summary>
        bool ShowConfirmRestoreCancellationDialog();

        void ShowSecretVaultList(string? secretVaultFileName = null);

        void ShowEncryptionPasswordRequest(string secretVaultFileName);

        void ShowVaultOperationError(string vaultPath, VaultOperationType operationType, VaultOperationResult resultCode);
    }
}
