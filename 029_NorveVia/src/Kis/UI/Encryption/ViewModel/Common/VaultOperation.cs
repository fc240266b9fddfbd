/*
 * Two actions, passed to ShowEncryptionPasswordRequest alongside the vault name.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel.Common
{
    public enum VaultOperation
    {
        Mount,
        Remove
    }
}
