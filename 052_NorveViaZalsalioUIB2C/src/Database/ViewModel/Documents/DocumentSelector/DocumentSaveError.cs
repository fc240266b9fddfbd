/*
 * Lists three kinds of failure that saving a document can report.
 */
namespace NorveVia.Zalsalio.UI.B2C.Database.ViewModel.Documents.DocumentSelector
{
    public enum DocumentSaveError
    {
        InsufficentSpace,
        ConversionError,
        VaultLimitExceeded,
    }
}
