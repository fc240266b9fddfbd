/*
 * Reports whether a path lies on a removable, removable hard or fixed local drive. Every method
 * first asks LongPathDrive whether the path is a drive path. If it is, the drive letter it yields
 * goes to DriveHelper. Otherwise IsRemovableDrive falls back to a drive-type check on the whole
 * path.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Log;
using System.IO;

namespace NorveVia.UI.Common.FileSystem;

public static class DriveChecker
{
    public static bool IsRemovableDrive(string path, ComponentTracer? tracer = null)
    {
        var isDrivePath = LongPathDrive.IsDrivePath(path, out var driveLetter);

        tracer?.TraceMethodInfo($"{path} is drive path: [{isDrivePath}]");

        if (isDrivePath)
        {
            // Drive paths are decided by the extracted letter alone; the optional tracer logs each
            // branch's outcome.
            var isRemovable = DriveHelper.IsRemovableDrive(driveLetter);

            tracer?.TraceMethodInfo($"Is [{driveLetter}] removable: [{isRemovable}]");

            return isRemovable;
        }
        else
        {
            var isDriveType = LongPathDrive.IsPathHasDriveType(path, DriveType.Removable);

            tracer?.TraceMethodInfo($"Is path [{path}] has removable drive type: [{isDriveType}]");

            return isDriveType;
        }
    }
    public static bool? IsRemovableHardDrive(string path)
    {
        // Null means unknown, not false, so callers can tell non-drive paths apart.
        if (!LongPathDrive.IsDrivePath(path, out var driveLetter))
        {
            return null;
        }

        return DriveHelper.IsRemovableHardDrive(driveLetter);
    }

    public static bool IsLocalDrive(string path)
    {
        // Both checks must pass, so non-drive paths are never treated as local.
        return LongPathDrive.IsDrivePath(path, out _) && LongPathDrive.IsPathHasDriveType(path, DriveType.Fixed);
    }
}
