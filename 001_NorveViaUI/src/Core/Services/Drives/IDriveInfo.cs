using System.IO;

namespace NorveVia.UI.Core.Services.Drives;

/// <summary>
/// One drive as the drives provider reports it; the drive type may differ from the system's.
/// </summary>
public interface IDriveInfo
{
    DriveType DriveType { get; }

    ulong AvailableFreeSpace { get; }

    string DriveFormat { get; }

    bool IsReady { get; }

    string Name { get; }

    string RootDirectory { get; }

    ulong TotalFreeSpace { get; }

    ulong TotalSize { get; }

    string VolumeLabel { get; }
}
