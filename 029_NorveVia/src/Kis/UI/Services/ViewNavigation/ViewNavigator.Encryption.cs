using System.Security;
using NorveVia.Kis.UI.Encryption;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Encryption.ViewModel.Common;
using NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// The encryption requests (DravezaModule maps IEncryptionViewLauncher to the navigator): each is
    /// handed to the encryption launcher; the encryption view is its vault list.
    /// </summary>
    public sealed partial class ViewNavigator : IEncryptionViewLauncher
    {
        private readonly System.Lazy<IEncryptionViewNavigator> _encryptionViewNavigator;

        public void ShowEncryption(PurchaseScenario scenario) => _encryptionViewNavigator.Value.ShowVaultList(scenario);

        public void ShowCreateVaultWizard() => _encryptionViewNavigator.Value.ShowCreateVaultWizard();

        public void ShowCreateVaultPathResultMessage(CreateVaultPathResult createPathResult) =>
            _encryptionViewNavigator.Value.ShowCreateVaultPathResultMessage(createPathResult);

        public void ShowEncryptionPasswordRequest(string vaultName, VaultOperation action) =>
            _encryptionViewNavigator.Value.ShowEncryptionPasswordRequest(vaultName, action);

        public void ShowVaultPasswordChange(string vaultPath) => _encryptionViewNavigator.Value.ShowVaultPasswordChange(vaultPath);

        public void ShowEncryptionRenameVault(string vaultName) => _encryptionViewNavigator.Value.ShowEncryptionRenameVault(vaultName);

        public void ShowPasswordRequestForMountVault(string vaultName) => _encryptionViewNavigator.Value.ShowPasswordRequestForMountVault(vaultName);

        public void ShowVaultCoversion(string vaultPath, SecureString password) => _encryptionViewNavigator.Value.ShowVaultCoversion(vaultPath, password);

        public void ShowRemoveInvalidVaultRequest(string vaultPath) => _encryptionViewNavigator.Value.ShowRemoveInvalidVaultRequest(vaultPath);

        public void ShowNotEnoughDiskSpaceVaultConversionError(string vaultPath) =>
            _encryptionViewNavigator.Value.ShowNotEnoughDiskSpaceVaultConversionError(vaultPath);

        public void ShowNotEnoughDiskSpaceVaultCreationError(string vaultPath, ulong vaultSize) =>
            _encryptionViewNavigator.Value.ShowNotEnoughDiskSpaceVaultCreationError(vaultPath, vaultSize);

        public void ShowVaultOperationError(string vaultPath, VaultOperationType operationType, VaultOperationResult resultCode) =>
            _encryptionViewNavigator.Value.ShowVaultOperationError(vaultPath, operationType, resultCode);

        public void ShowLockVaultForcedly(string vaultPath) => _encryptionViewNavigator.Value.ShowLockVaultForcedly(vaultPath);

        public void ShowEncryptionNotSupported() => _encryptionViewNavigator.Value.ShowEncryptionNotSupported();

        public void ShowEncryptionFileCleanupDialog(VaultCreationSession createVaultService) =>
            _encryptionViewNavigator.Value.ShowEncryptionFileCleanupDialog(createVaultService);

        public void ShowVaultCreatedReportDialog(VaultCreationSession createVaultService) =>
            _encryptionViewNavigator.Value.ShowVaultCreatedReportDialog(createVaultService);
    }
}
