using System;
using System.IO;
using System.Security;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.NativeMethods;

namespace NorveVia.UI.Common.FileSystem;

/// <inheritdoc cref="ILongPathDirectoryService"/>
/// <remarks>Instance wrapper over the static <see cref="LongPathDirectory"/> and <see cref="LongPath"/>.</remarks>
public sealed class LongPathDirectoryService : ILongPathDirectoryService
{
    /// <summary>
    /// Creates the directory with every missing parent; on failure the Win32 code of the error.
    /// </summary>
    public bool TryCreateHierarchically(string path, out Win32Errors error)
    {
        try
        {
            Directory.CreateDirectory(LongPath.Normalize(path));
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is SecurityException)
        {
            error = (Win32Errors)(e.HResult & 0xFFFF);
            return false;
        }

        error = Win32Errors.ERROR_SUCCESS;
        return true;
    }

    public bool Exists(string path) => LongPathDirectory.Exists(path);
}
