/*
 * Enumerates quarantine actions, their single- or multiple-file variants, and five reasons a
 * restore can fail, from unavailable paths to existing files.
 */
namespace NorveVia.UI.Platform.Views.Quarantine.ViewModel
{
    public enum QuarantineActionType
    {
        Restore,
        Delete
    }

    public enum QuarantineActionTypeEx
    {
        RestoreSingleFile,
        RestoreMultipleFiles,
        DeleteSingleFile,
        DeleteMultipleFiles
    }

    public enum QuarantineRestoreFailureReason
    {
        PathUnavailableForFile,
        PathUnavailableForFiles,
        FileAlreadyExist,
        FilesAlreadyExist,
        FilesExistOrPathsUnavailableForFiles
    }
}
