/*
 * Checks write access to a directory and returns a detailed result.
 */
namespace NorveVia.UI.Common.FileSystem.Services
{
    public interface IFileSystemSecurityService
    {
        CheckFileSystemSecurityResult CheckWriteAccessToDirectory(string path);
    }
}
