/*
 * Creates a directory hierarchy, reporting the Win32 error on failure, and tests whether a
 * directory exists.
 */
using NorveVia.UI.Core.NativeMethods;

namespace NorveVia.UI.Common.FileSystem
{
    public interface ILongPathDirectoryService
    {
        bool TryCreateHierarchically(string path, out Win32Errors error);
        bool Exists(string path);
    }
}
