/*
 * Lists every drive the system reports and wraps each one in a DriveInfo whose type DriveChecker
 * corrects. Drives it calls removable are reported as Removable, drives the system calls Removable
 * but it does not are reported as Fixed, and all others keep the system type. Each drive is
 * traced.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Services.Drives;

public sealed class DrivesInfoProvider : IDrivesInfoProvider
{
    private readonly ComponentTracer _tracer = ComponentTracer.Get("Scan", nameof(DrivesInfoProvider));

    public List<IDriveInfo> GetDrives() => System.IO.DriveInfo.GetDrives().Select(DriveInfoFactory).ToList();

    private IDriveInfo DriveInfoFactory(System.IO.DriveInfo drive)
    {
        bool isRemovable = DriveChecker.IsRemovableDrive(drive.Name);
        if (isRemovable)
        {
            var removableDrive = new DriveInfo(drive, DriveType.Removable);

            _tracer.TraceInformation($"Removable drive: {removableDrive}");

            return removableDrive;
        }

        // Reaching this line means isRemovable is false; a null type tells DriveInfo to keep the
        // type the system reports.
        var driveType = drive.DriveType == DriveType.Removable && !isRemovable ? DriveType.Fixed : (DriveType?)null;
        var notRemovableDrive = new DriveInfo(drive, driveType);
        _tracer.TraceInformation($"Not removable drive: {notRemovableDrive}");

        return notRemovableDrive;
    }
}
