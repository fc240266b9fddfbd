/*
 * Four error kinds; the default, value 0, is NameContainsInvalidCharacters.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel.Common
{
    public enum RenameErrors
    {
        NameContainsInvalidCharacters,
        FileWithNewNameExists,
        RenameOperationFailed,
        NameIsEmptyOrWhiteSpace
    }
}
