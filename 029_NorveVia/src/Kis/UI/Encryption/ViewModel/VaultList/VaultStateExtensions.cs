/*
 * Groups VaultState values into locked, unlocked and busy categories and derives a state from a
 * vault's crypto-disk settings. The current operation decides first, and only when no operation is
 * running does the mounted flag matter. A mounted vault is then called empty or not by checking
 * whether its drive root has any entries, and a failed check counts as empty.
 */
using System;
using System.IO;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Encryption.ViewModel.VaultList
{
    public static class VaultStateExtensions
    {
        public static bool IsLocked(this VaultState vaultState)
        {
            return vaultState == VaultState.Locked;
        }

        public static bool IsUnlocked(this VaultState vaultState)
        {
            // Both opened states count as unlocked, whether the vault holds entries or not.
            return vaultState == VaultState.EmptyVaultOpened || vaultState == VaultState.NotEmptyVaultOpened;
        }

        public static bool IsBusy(this VaultState vaultState)
        {
            // Converting counts as busy along with any other running operation.
            return vaultState == VaultState.ConvertingLegacyCryptoDisk || vaultState == VaultState.OtherOperationInProgress;
        }

        public static bool IsConvertingLegacyCryptoDisk(this VaultState vaultState)
        {
            return vaultState == VaultState.ConvertingLegacyCryptoDisk;
        }
        
        /// <summary>
        /// Uses the operation already recorded in the settings. The other overload lets the caller
        /// supply the operation type instead.
        /// </summary>
        public static VaultState GetVaultState(this EncryptionService encryptionService, string vaultPath, CryptoDiskSettings cryptoDiskSettings)
        {
            Guard.ArgumentIsNotNull(encryptionService, nameof(encryptionService));
            Guard.ArgumentIsNotNullOrEmpty(vaultPath, "vaultPath must not be null or empty", nameof(vaultPath));
            Guard.ArgumentIsNotNull(cryptoDiskSettings, nameof(cryptoDiskSettings));
            
            return encryptionService.GetVaultState(vaultPath, cryptoDiskSettings, cryptoDiskSettings.CurrentOperation);
        }

        public static VaultState GetVaultState(this EncryptionService encryptionService, string vaultPath, CryptoDiskSettings cryptoDiskSettings, OperationType currentOperationType)
        {
            Guard.ArgumentIsNotNull(encryptionService, nameof(encryptionService));
            Guard.ArgumentIsNotNullOrEmpty(vaultPath, "vaultPath must not be null or empty", nameof(vaultPath));
            Guard.ArgumentIsNotNull(cryptoDiskSettings, nameof(cryptoDiskSettings));
            
            // Examples: None with the disk not mounted gives Locked; None with the disk mounted
            // and entries at its root gives NotEmptyVaultOpened. ConvertLegacyCryptoDisk gives
            // converting whatever the mounted flag says, and any other operation gives
            // OtherOperationInProgress.
            switch (currentOperationType)
            {
                case OperationType.None:
                    if (!cryptoDiskSettings.IsMounted) return VaultState.Locked;
                    return IsVaultEmpty(encryptionService, vaultPath) ? VaultState.EmptyVaultOpened : VaultState.NotEmptyVaultOpened;
                case OperationType.ConvertLegacyCryptoDisk: 
                    return VaultState.ConvertingLegacyCryptoDisk; 
                default:
                    return VaultState.OtherOperationInProgress;
            }
        }

        private static bool IsVaultEmpty(EncryptionService encryptionService, string vaultPath)
        {
            try
            {
                char diskLetter = encryptionService.GetDiskLetter(vaultPath);
                // For drive letter 'E', this builds "E:" using the platform's volume separator.
                string diskPath = $@"{diskLetter}{Path.VolumeSeparatorChar}";
                // A drive root that does not exist counts as empty. Otherwise the vault is empty
                // only when enumeration finds no file or folder.
                return Directory.Exists(diskPath) 
                    ? Directory.EnumerateFileSystemEntries(diskPath).None() 
                    : true;
            }
            catch (Exception ex)
            {
                // Any failure is reported and treated as empty, so a mounted vault then shows as
                // EmptyVaultOpened.
                ExceptionPolicy.ProcessExceptionInService(ex, $"Failed to check files existence in vault \"{vaultPath}\"");
                return true;
            }
        }
    }
}
