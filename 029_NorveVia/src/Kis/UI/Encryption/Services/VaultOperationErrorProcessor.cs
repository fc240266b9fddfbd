using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Encryption.Services
{
    /// <summary>
    /// Shows the error window for a failed vault operation: the operation error window with the
    /// operation's type, or the not-enough-space window where creation or conversion ran out of
    /// space.
    /// </summary>
    public sealed class VaultOperationErrorProcessor
    {
        private readonly IEncryptionViewLauncher _viewLauncher;

        public VaultOperationErrorProcessor(IEncryptionViewLauncher viewLauncher)
        {
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
        }

        public void ShowCreateVaultPathErrorDialog(string vaultDirectoryPath, string vaultName, CreateVaultPathResult result)
        {
            _viewLauncher.ShowCreateVaultPathResultMessage(result);
        }

        public void ShowCreateVaultErrorDialog(string vaultPath, ulong vaultSize, VaultOperationResult result)
        {
            if (result == VaultOperationResult.OutOfSpace)
            {
                _viewLauncher.ShowNotEnoughDiskSpaceVaultCreationError(vaultPath, vaultSize);
                return;
            }

            Show(vaultPath, VaultOperationType.CreateVault, result);
        }

        public void ShowConvertVaultErrorDialog(string vaultPath, VaultOperationResult result)
        {
            if (result == VaultOperationResult.OutOfSpace)
            {
                _viewLauncher.ShowNotEnoughDiskSpaceVaultConversionError(vaultPath);
                return;
            }

            Show(vaultPath, VaultOperationType.ConvertLegacyVault, result);
        }

        public void ShowUnlockVaultErrorDialog(string vaultPath, VaultOperationResult result) => Show(vaultPath, VaultOperationType.UnlockVault, result);

        public void ShowLockVaultForcedlyErrorDialog(string vaultPath, VaultOperationResult result) => Show(vaultPath, VaultOperationType.LockVaultForcedly, result);

        public void ShowIsLegacyVaultErrorDialog(string vaultPath, VaultOperationResult result) => Show(vaultPath, VaultOperationType.IsLegacyCheck, result);

        public void ShowDeleteVaultErrorDialog(string vaultPath, VaultOperationResult result) => Show(vaultPath, VaultOperationType.DeleteVault, result);

        public void ShowRemoveVaultFromListErrorDialog(string vaultPath, VaultOperationResult result) => Show(vaultPath, VaultOperationType.RemoveVaultFromList, result);

        public void ShowChangePasswordVaultErrorDialog(string vaultPath, VaultOperationResult result) => Show(vaultPath, VaultOperationType.ChangeVaultPassword, result);

        public void ShowAddExistingVaultErrorDialog(string vaultPath, VaultOperationResult result) => Show(vaultPath, VaultOperationType.AddExistingVault, result);

        public void ShowSetAutoActivationVaultErrorDialog(string vaultPath, VaultOperationResult result) => Show(vaultPath, VaultOperationType.ChangeAutoActivate, result);

        private void Show(string vaultPath, VaultOperationType operationType, VaultOperationResult result)
        {
            _viewLauncher.ShowVaultOperationError(vaultPath, operationType, result);
        }
    }
}
