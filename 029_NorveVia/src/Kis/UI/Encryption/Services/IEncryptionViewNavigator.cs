/*
 * Declares the unlock outcome codes and the navigation contract for the encryption views. The
 * navigator's sixteen methods have the same signatures as the launcher's, except that
 * ShowVaultList takes the place of ShowEncryption. Vaults are again named by path or name strings,
 * and a VaultCreationSession is passed to the cleanup and report dialogs.
 */
using NorveVia.Kis.UI.Encryption.ViewModel.Common;
using NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Presentation;
using System;

namespace NorveVia.Kis.UI.Encryption.Services
{
    #region Enums

    /// <summary>
    /// Five unlock outcomes; Unlocked is 0, so a default-initialised result reads as Unlocked.
    /// </summary>
    public enum UnlockVaultResult
    {
        Unlocked,
        WrongPassword,
        LegacyVault,
        UnknownVault,
        Error
    }
    #endregion

    public interface IEncryptionViewNavigator
    {
        void ShowCreateVaultPathResultMessage(CreateVaultPathResult createPathResult);

        void ShowCreateVaultWizard();
        
        void ShowEncryptionFileCleanupDialog(VaultCreationSession vaultCreationSession);
        
        void ShowEncryptionNotSupported();
        
        void ShowEncryptionPasswordRequest(string vaultName, VaultOperation action);
        
        void ShowEncryptionRenameVault(string vaultName);
        
        void ShowLockVaultForcedly(string vaultPath);
        
        void ShowNotEnoughDiskSpaceVaultConversionError(string vaultPath);
        
        void ShowNotEnoughDiskSpaceVaultCreationError(string vaultPath, UInt64 vaultSize);
        
        void ShowPasswordRequestForMountVault(string vaultName);
        
        void ShowRemoveInvalidVaultRequest(string vaultPath);

        void ShowVaultCoversion(string vaultPath, System.Security.SecureString password);
        
        void ShowVaultCreatedReportDialog(VaultCreationSession vaultCreationSession);
        
        /// <summary>
        /// Takes the same PurchaseScenario as the launcher's ShowEncryption. It is the only method
        /// whose name differs between the two contracts.
        /// </summary>
        void ShowVaultList(PurchaseScenario scenario);
        
        void ShowVaultOperationError(string vaultPath, VaultOperationType operationType, VaultOperationResult resultCode);
        
        void ShowVaultPasswordChange(string vaultPath);
    }
}
