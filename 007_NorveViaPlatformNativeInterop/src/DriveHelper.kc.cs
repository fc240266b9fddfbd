// Stand-in for the native host's drive queries, written from DriveChecker (001), its only caller:
// the drive type comes from System.IO.DriveInfo. The storage bus of a drive is known only to the
// native host, so a fixed drive cannot be told apart from a removable hard drive here.
using System;
using System.IO;

namespace NorveVia.Platform.NativeInterop
{
    public static class DriveHelper
    {
        public static bool IsRemovableDrive(char driveLetter)
        {
            var type = GetDriveType(driveLetter);
            return type == DriveType.Removable;
        }

        /// <summary>
        /// Null means unknown: the drive is missing, or it is a fixed drive whose bus is not known here.
        /// </summary>
        public static bool? IsRemovableHardDrive(char driveLetter)
        {
            var type = GetDriveType(driveLetter);
            if (type == null || type == DriveType.Fixed)
            {
                return null;
            }

            return false;
        }

        private static DriveType? GetDriveType(char driveLetter)
        {
            if (!char.IsLetter(driveLetter))
            {
                return null;
            }

            try
            {
                var type = new DriveInfo(driveLetter.ToString()).DriveType;
                return type == DriveType.NoRootDirectory || type == DriveType.Unknown ? null : type;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
