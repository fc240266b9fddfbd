/*
 * Two name error kinds; Empty is 0, the default value.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public enum VaultNameErrors
    {
        Empty,
        Invalid
    }
}
