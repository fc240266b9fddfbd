/*
 * Five shredder states; WaitingForFiles is 0, the default value.
 */
namespace NorveVia.Kis.UI.FileShredder.ViewModel
{
    public enum FileShredderState
    {
        WaitingForFiles,
        ShredderWorking,
        FilesShredded,
        FilesNotShredded,
        LimitedByLicense
    }
}
