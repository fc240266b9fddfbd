/*
 * Results of creating a vault. Ok is explicitly zero, so a default-initialized value reads as
 * success.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels;

public enum VaultCreationResult
{
    Ok = 0,
    OutOfSpace,
    NoFreeVolumeLetter,
    AccessDenied,
    SharingViolation,
    VaultNotFound,
    Fat32FileSizeLimitExceeded,
    UnknownError
}
