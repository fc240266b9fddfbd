/*
 * Lists which files a file scan covers; AllFiles is 0 and so the default.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus
{
    public enum ScanFileTypes
    {
        AllFiles,
        FilesScannedByFormat,
        FilesScannedByExtension
    }
}
