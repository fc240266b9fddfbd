/*
 * Wraps the static FileSystemSecurity.CheckWriteAccessToDirectory behind
 * IFileSystemSecurityService and returns its result unchanged.
 */
namespace NorveVia.UI.Common.FileSystem.Services;

/// <inheritdoc cref="IFileSystemSecurityService"/>
public sealed class FileSystemSecurityService : IFileSystemSecurityService
{
    /// <inheritdoc/>
    public CheckFileSystemSecurityResult CheckWriteAccessToDirectory(string path)
    {
        return FileSystemSecurity.CheckWriteAccessToDirectory(path);
    }
}
