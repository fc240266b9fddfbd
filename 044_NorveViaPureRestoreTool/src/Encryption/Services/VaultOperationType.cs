/*
 * Names which vault operation a VaultOperationResult describes in error reporting.
 */
namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    public enum VaultOperationType
    {
        UnlockVault,
        AddExistingVault
    }
}
