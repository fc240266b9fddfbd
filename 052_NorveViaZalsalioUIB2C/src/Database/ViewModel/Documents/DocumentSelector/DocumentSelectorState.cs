/*
 * Lists six states of the document selector, from scanning and selecting through saving and
 * failures.
 */
namespace NorveVia.Zalsalio.UI.B2C.Database.ViewModel.Documents.DocumentSelector
{
    public enum DocumentSelectorState
    {
        Scanning,
        NoDocumentsFound,
        Select,
        Saving,
        InsufficientSpace,
        SaveError,
    }
}
