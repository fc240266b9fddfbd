/*
 * Result codes for a vault path. Success is 0 and WarningPathExpanded is 1, and the nine Error
 * values follow up to ErrorIO at 10.
 */
namespace NorveVia.Kis.UI.Encryption.Services
{
    public enum CreateVaultPathResult
    {
        Success,
        WarningPathExpanded,
        ErrorNetworkPath,
        ErrorPathNotFound,
        ErrorPathAccessDenied,
        ErrorFileExists,
        ErrorNotEnoughSpace,
        ErrorDeviceNotReady,
        ErrorInvalidCharsInPath,
        ErrorInvalidCharsInVaultName,
        ErrorIO
    }
}
