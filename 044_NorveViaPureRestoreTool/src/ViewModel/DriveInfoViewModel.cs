using System.IO;
using NorveVia.Pure.RestoreTool.Common.Drives;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Pure.RestoreTool.ViewModel;

/// <summary>
///     Drive Info view model
/// </summary>
public sealed class DriveInfoViewModel : BaseViewModel
{
    /// <summary>
    ///     Creates referent <see cref="DriveInfoViewModel"/>
    /// </summary>
    /// <param name="driveInfo">
    ///     Logical drive to wrap
    /// </param>
    public DriveInfoViewModel(IDriveInfo driveInfo)
    {
        Guard.ArgumentIsNotNull(driveInfo);

        // The full path of the root directory is used as the display name.
        Name = driveInfo.RootDirectory.FullName;
        // Size values are cast to ulong. A negative size would wrap to a very large number.
        TotalSpace = (ulong)driveInfo.TotalSize;
        FreeSpace = (ulong)driveInfo.TotalFreeSpace;
        DriveType = driveInfo.DriveType;
    }

    /// <summary>
    ///     Name of this drive
    /// </summary>
    public string Name { get; }

    /// <summary>
    ///     Total space on this drive
    /// </summary>
    public ulong TotalSpace { get; }

    /// <summary>
    ///     Free space on this drive
    /// </summary>
    public ulong FreeSpace { get; }

    /// <summary>
    ///     Drive type
    /// </summary>
    public DriveType DriveType { get; }
}
