/*
 * Five vault states; Locked is 0, so an unset state reads Locked.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel.VaultList
{
    public enum VaultState
    {
        Locked,
        EmptyVaultOpened,
        NotEmptyVaultOpened,
        ConvertingLegacyCryptoDisk,
        OtherOperationInProgress,
    }
}
