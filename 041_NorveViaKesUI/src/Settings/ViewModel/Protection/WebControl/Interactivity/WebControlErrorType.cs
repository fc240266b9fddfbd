/*
 * Errors raised when importing or exporting web control URL lists.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.Interactivity
{
    public enum WebControlErrorType
    {
        UrlsImportError,
        UrlsExportError
    }
}
