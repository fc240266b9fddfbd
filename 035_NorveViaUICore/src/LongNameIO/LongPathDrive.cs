using System;
using System.IO;

namespace NorveVia.UI.Core.LongNameIO
{
    /// <summary>
    /// The drive of a path rooted at a drive letter ("C:\dir", "\\?\C:\dir"); UNC paths have none here.
    /// </summary>
    public static class LongPathDrive
    {
        public static bool IsDrivePath(string path) => IsDrivePath(path, out _);

        /// <summary>
        /// A path that starts with a drive letter and a colon; the letter is given in upper case.
        /// </summary>
        public static bool IsDrivePath(string path, out char driveLetter)
        {
            driveLetter = default;
            var plain = LongPath.RemoveLongPathPrefix(path);
            if (plain == null || plain.Length < 2 || plain[1] != ':' || !char.IsLetter(plain[0])
                || (plain.Length > 2 && plain[2] != '\\' && plain[2] != '/'))
            {
                return false;
            }

            driveLetter = char.ToUpperInvariant(plain[0]);
            return true;
        }

        public static bool IsPathHasDriveType(string path, DriveType driveType) =>
            TryGetDrive(path, out var drive) && drive.DriveType == driveType;

        /// <summary>
        /// A path on a mapped network drive.
        /// </summary>
        public static bool IsNetworkDrive(string path) => IsPathHasDriveType(path, DriveType.Network);

        public static bool IsDeviceReady(string path) => TryGetDrive(path, out var drive) && drive.IsReady;

        /// <summary>
        /// The bytes free for the current user on the path's drive; 0 when the drive is unknown or not ready.
        /// </summary>
        public static long GetAvailableFreeSpace(string path)
        {
            if (!TryGetDrive(path, out var drive))
            {
                return 0;
            }

            try
            {
                return drive.IsReady ? drive.AvailableFreeSpace : 0;
            }
            catch (IOException)
            {
                return 0;
            }
            catch (UnauthorizedAccessException)
            {
                return 0;
            }
        }

        private static bool TryGetDrive(string path, out DriveInfo drive)
        {
            drive = null;
            if (!IsDrivePath(path, out var letter))
            {
                return false;
            }

            try
            {
                drive = new DriveInfo(letter + @":\");
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
