/*
 * Ok is 2, not 0, so the default value is LessThanMinSize.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public enum VaultSizeErrors
    {
        LessThanMinSize,
        LessThanUserData,
        Ok,
    }
}
