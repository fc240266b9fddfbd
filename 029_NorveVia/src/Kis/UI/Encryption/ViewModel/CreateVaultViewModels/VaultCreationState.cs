/*
 * Seven creation steps, from AddingFiles at 0 to Done at 6, with Error at 5.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public enum VaultCreationState
    {
        AddingFiles,
        SettingParameters,
        SettingPassword,
        Creating,
        CleaningFiles,
        Error,
        Done,
    }
}
