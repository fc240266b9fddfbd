/*
 * Checks whether a given directory can be written to.
 */
namespace NorveVia.UI.Common.FileSystem
{
    public interface IFileSystemRightsChecker
    {
        bool CanWriteToDirectory(string directoryPath);
    }
}
