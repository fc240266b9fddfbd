/*
 * Lists compound file scan modes; ChangedObjectsOnly is 0 and the default.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    public enum ScanCompoundFilesMode
    {
        ChangedObjectsOnly,
        All
    }
}
