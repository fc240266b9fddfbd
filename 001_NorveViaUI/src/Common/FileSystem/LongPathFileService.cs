/*
 * Implements ILongPathFileService by passing each call straight to the static LongPathFile
 * methods, so callers can depend on the interface instead of the static class.
 */
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Common.FileSystem;

/// <inheritdoc cref="ILongPathFileService"/>
public sealed class LongPathFileService : ILongPathFileService
{
    /// <inheritdoc/>
    public bool Exists(string path)
    {
        return LongPathFile.Exists(path);
    }

    /// <inheritdoc/>
    public string GetFileName(string path)
    {
        return LongPathFile.GetFileName(path);
    }

    /// <inheritdoc/>
    public bool IsFileNameValid(string fileName, LongPathValidationFlags validationFlags = LongPathValidationFlags.None)
    {
        return LongPathFile.IsFileNameValid(fileName, validationFlags);
    }
}
