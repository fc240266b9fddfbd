/*
 * Eleven operation kinds numbered 0 to 10, passed together with a VaultOperationResult to
 * ShowVaultOperationError.
 */
namespace NorveVia.Kis.UI.Encryption.Services
{
    public enum VaultOperationType
    {
        LockVault,
        LockVaultForcedly,
        UnlockVault,
        IsLegacyCheck,
        CreateVault,
        ConvertLegacyVault,
        DeleteVault,
        RemoveVaultFromList,
        ChangeVaultPassword,
        AddExistingVault,
        ChangeAutoActivate,
    }
}
