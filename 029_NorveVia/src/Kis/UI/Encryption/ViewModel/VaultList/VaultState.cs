/*
 * Lists the states a vault entry can be in.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel.VaultList
{
    public enum VaultState
    {
        Locked,
        EmptyVaultOpened,
        NotEmptyVaultOpened,
        ConvertingLegacyCryptoDisk,
        OtherOperationInProgress
    }
}
