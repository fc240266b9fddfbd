/*
 * Copies a drive's root directory, total size, free space and type into read-only properties at
 * construction; later changes to the drive are not reflected.
 */
using System.IO;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class DriveInfoViewModel : BaseViewModel
{
    public DriveInfoViewModel(IDriveInfo driveInfo)
    {
        // The values are copied once here, not read live from the drive.
        driveInfo.ArgumentIsNotNull(nameof(driveInfo));
        Name = driveInfo.RootDirectory;
        TotalSpace = driveInfo.TotalSize;
        FreeSpace = driveInfo.TotalFreeSpace;
        DriveType = driveInfo.DriveType;
    }

    public string Name { get; }

    public ulong TotalSpace { get; }

    public ulong FreeSpace { get; }

    public DriveType DriveType { get; }
}
