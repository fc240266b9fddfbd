/*
 * Wraps a System.IO.DriveInfo behind IDriveInfo and forwards every property to it except
 * DriveType, which is fixed at construction and can be overridden. Forwarded properties are read
 * live on each access, so members such as AvailableFreeSpace can throw for a drive that is not
 * ready, just as the framework class does.
 */
using System.IO;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Common.Drives
{
    public sealed class DriveInfo : IDriveInfo
    {
        private System.IO.DriveInfo _driveInfo;

        public DriveInfo(System.IO.DriveInfo driveInfo)
        {
            Guard.ArgumentIsNotNull(driveInfo);

            _driveInfo = driveInfo;
            // The type is captured once here, unlike the forwarded properties, which are read each
            // time.
            DriveType = _driveInfo.DriveType;
        }

        /// <summary>
        /// Lets the caller replace the type the system reports with another one.
        /// </summary>
        public DriveInfo(System.IO.DriveInfo driveInfo, System.IO.DriveType driveType)
        {
            Guard.ArgumentIsNotNull(driveInfo);

            _driveInfo = driveInfo;
            DriveType = driveType;
        }

        public DriveType DriveType { get; }

        public long AvailableFreeSpace => _driveInfo.AvailableFreeSpace;

        public string DriveFormat => _driveInfo.DriveFormat;

        public bool IsReady => _driveInfo.IsReady;

        public string Name => _driveInfo.Name;

        public DirectoryInfo RootDirectory => _driveInfo.RootDirectory;

        public long TotalFreeSpace => _driveInfo.TotalFreeSpace;

        public long TotalSize => _driveInfo.TotalSize;

        public string VolumeLabel => _driveInfo.VolumeLabel;
    }
}
