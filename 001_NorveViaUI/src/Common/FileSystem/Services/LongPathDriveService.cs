/*
 * Implements ILongPathDriveService as a pass-through to LongPathDrive, so drive readiness and free
 * space checks can be swapped through the interface.
 */
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Common.FileSystem.Services;

/// <inheritdoc cref="ILongPathDriveService"/>
public sealed class LongPathDriveService : ILongPathDriveService
{
    /// <inheritdoc/>
    public bool IsDeviceReady(string path)
    {
        return LongPathDrive.IsDeviceReady(path);
    }

    /// <inheritdoc/>
    public long GetAvailableFreeSpace(string path)
    {
        return LongPathDrive.GetAvailableFreeSpace(path);
    }
}
