/*
 * Outcomes of a write-access check on a file-system path, where Ok means success.
 */
namespace NorveVia.UI.Common.FileSystem
{
    public enum CheckFileSystemSecurityResult
    {
        Ok,
        InUse,
        AccessDenied,
        NotFound,
        System,
        UnknownError,
    }
}
