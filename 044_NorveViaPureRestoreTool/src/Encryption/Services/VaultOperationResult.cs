/*
 * Result codes passed with VaultOperationType to IRestoreToolViewLauncher.ShowVaultOperationError;
 * Ok is the only success.
 */
namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    public enum VaultOperationResult
    {
        Ok,
        WrongPassword,
        OutOfSpace,
        AccessDenied,
        SharingViolation,
        UnknownVault,
        VaultNotFound,
        UnknownError
    }
}
