/*
 * Wraps System.IO.DriveInfo behind IDriveInfo and lets the caller override the drive type, while
 * every other property is read from the wrapped object on each access. Sizes arrive as long values
 * and are cast to ulong, and the root directory goes through LongPath.GetPathRoot.
 */
using System.IO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Core.Services.Drives;

public sealed class DriveInfo : IDriveInfo
{
    private readonly System.IO.DriveInfo _driveInfo;

    public DriveInfo(System.IO.DriveInfo driveInfo, DriveType? driveType = null)
    {
        _driveInfo = Guard.EnsureArgumentIsNotNull(driveInfo);
        DriveType = driveType ?? _driveInfo.DriveType;
    }

    public DriveType DriveType { get; }

    public ulong AvailableFreeSpace => (ulong)_driveInfo.AvailableFreeSpace;

    public string DriveFormat => _driveInfo.DriveFormat;

    public bool IsReady => _driveInfo.IsReady;

    public string Name => _driveInfo.Name;

    public string RootDirectory => LongPath.GetPathRoot(_driveInfo.RootDirectory.FullName);

    public ulong TotalFreeSpace => (ulong)_driveInfo.TotalFreeSpace;

    public ulong TotalSize => (ulong)_driveInfo.TotalSize;

    public string VolumeLabel => _driveInfo.VolumeLabel;

    /// <summary>
    /// Prints only name, type and readiness, which System.IO.DriveInfo can report even when the
    /// drive is not ready.
    /// </summary>
    public override string ToString() => $"Name: [{Name}]; Type: [{DriveType}]; Is ready: [{IsReady}]";
}
