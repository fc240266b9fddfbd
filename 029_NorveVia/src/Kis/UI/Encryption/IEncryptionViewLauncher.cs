/*
 * Opens the encryption screens: the main view for a PurchaseScenario, the creation wizard with its
 * cleanup and report dialogs, the password, rename and conversion prompts, and the error messages.
 * Vaults are identified by a path or name string, and the two creation dialogs share a
 * VaultCreationSession.
 */
using System;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Encryption.ViewModel.Common;
using NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Presentation.WindowExtensions;

namespace NorveVia.Kis.UI.Encryption
{
    public interface IEncryptionViewLauncher
    {
        void ShowCreateVaultPathResultMessage(CreateVaultPathResult createPathResult);

        void ShowEncryption(PurchaseScenario scenario);

        void ShowCreateVaultWizard();

        void ShowEncryptionPasswordRequest(string vaultName, VaultOperation action);

        void ShowVaultPasswordChange(string vaultPath);

        void ShowEncryptionRenameVault(string vaultName);

        void ShowPasswordRequestForMountVault(string vaultName);

        /// <summary>
        /// The password arrives as a SecureString rather than a plain string.
        /// </summary>
        void ShowVaultCoversion(string vaultPath, System.Security.SecureString password);

        void ShowRemoveInvalidVaultRequest(string vaultPath);

        void ShowNotEnoughDiskSpaceVaultConversionError(string vaultPath);

        /// <summary>
        /// vaultSize is an unsigned 64-bit value, so it can never be negative.
        /// </summary>
        void ShowNotEnoughDiskSpaceVaultCreationError(string vaultPath, UInt64 vaultSize);

        void ShowVaultOperationError(string vaultPath, VaultOperationType operationType, VaultOperationResult resultCode);

        void ShowLockVaultForcedly(string vaultPath);

        void ShowEncryptionNotSupported();

        void ShowEncryptionFileCleanupDialog(VaultCreationSession createVaultService);

        void ShowVaultCreatedReportDialog(VaultCreationSession createVaultService);
    }
}
