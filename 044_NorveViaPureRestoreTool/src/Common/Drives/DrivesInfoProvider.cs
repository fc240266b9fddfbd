/*
 * Lists every logical drive as an IDriveInfo wrapper. Each drive's type comes first from an
 * external removable-drive check and otherwise from the type the system reports.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.Pure.RestoreTool.Common.FileSystem;
using DriveChecker = NorveVia.UI.Common.FileSystem.DriveChecker;

using DriveInfo = NorveVia.Pure.RestoreTool.Common.Drives.DriveInfo;

namespace NorveVia.Pure.RestoreTool.Common.Drives
{
    public sealed class DrivesInfoProvider : IDrivesInfoProvider
    {
        public List<IDriveInfo> GetDrives() => System.IO.DriveInfo.GetDrives().Select(DriveInfoFactory).ToList();

        private IDriveInfo DriveInfoFactory(System.IO.DriveInfo drive)
        {
            // When the checker says the drive is removable, it becomes Removable whatever type the
            // system reports.
            bool isRemovable = DriveChecker.IsRemovableDrive(drive.Name);
            if (isRemovable)
            {
                return new DriveInfo(drive, DriveType.Removable);
            }

            // isRemovable is always false past this point, so a drive the system calls Removable
            // is wrapped as Fixed, and every other type is kept as reported.
            switch (drive.DriveType)
            {
                case DriveType.Removable:
                    return new DriveInfo(drive, isRemovable ? DriveType.Removable : DriveType.Fixed);
                default:
                    return new DriveInfo(drive);
            }
        }
    }
}
