/*
 * Eleven operation outcomes. Ok is 0, so a default value reads as success, and UnknownError is
 * last at 10.
 */
namespace NorveVia.Kis.UI.Encryption.Services
{
    public enum VaultOperationResult
    {
        Ok,
        WrongPassword,
        OutOfSpace,
        NoFreeVolumeLetter,
        AccessDenied,
        SharingViolation,
        UnknownVault,
        VaultNotFound,
        Fat32FileSizeLimitExceeded,
        VaultLockedByWrongPassword,
        UnknownError
    }
}
