/*
 * Outcome of unlocking a vault: one success value and four failure kinds.
 */
namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    public enum UnlockVaultResult
    {
        Unlocked,
        WrongPassword,
        LegacyVault,
        UnknownVault,
        Error
    }
}
