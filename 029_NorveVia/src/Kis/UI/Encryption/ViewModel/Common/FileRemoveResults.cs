/*
 * Three removal outcomes; DeletedSuccesfully is 0, the default value.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel.Common
{
    public enum FileRemoveResults
    {
        DeletedSuccesfully,
        DoNotDeletedByUserDecision,
        DeleteError
    }
}
