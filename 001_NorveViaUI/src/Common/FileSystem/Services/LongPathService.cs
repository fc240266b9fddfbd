/*
 * Exposes the static LongPath helpers through ILongPathService. Each method forwards its arguments
 * unchanged and returns LongPath's result, adding no checks of its own.
 */
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Common.FileSystem.Services;

/// <inheritdoc cref="ILongPathService"/>
public sealed class LongPathService : ILongPathService
{
    /// <inheritdoc/>
    public string GetParentPath(string path)
    {
        return LongPath.GetParentPath(path);
    }

    /// <inheritdoc/>
    public bool IsDriveRoot(string path)
    {
        return LongPath.IsDriveRoot(path);
    }

    /// <inheritdoc/>
    public string RemoveTrailingSlash(string path)
    {
        return LongPath.RemoveTrailingSlash(path);
    }

    /// <inheritdoc/>
    public string? TryExpandSubstitutedPath(string path)
    {
        // Returns a nullable string, so callers must handle null rather than assume a path.
        return LongPath.TryExpandSubstitutedPath(path);
    }

    /// <inheritdoc/>
    public bool IsValid(string path, LongPathValidationFlags validationFlags = LongPathValidationFlags.None)
    {
        return LongPath.IsValid(path, validationFlags);
    }

    /// <inheritdoc/>
    public bool CanBeNetworkPath(string path)
    {
        return LongPath.CanBeNetworkPath(path);
    }

    /// <inheritdoc/>
    public string? GetParentPathUnchecked(string path)
    {
        // Unlike GetParentPath, this returns a nullable string, matching
        // LongPath.GetParentPathUnchecked, so a null result has to be handled.
        return LongPath.GetParentPathUnchecked(path);
    }
}
