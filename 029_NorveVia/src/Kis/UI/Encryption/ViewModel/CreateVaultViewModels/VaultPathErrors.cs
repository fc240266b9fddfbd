/*
 * Two path error kinds; VaultOnNetworkPath is 0, the default.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public enum VaultPathErrors
    {
        VaultOnNetworkPath,
        InvalidPath
    }
}
