/*
 * Describes one drive through read-only properties matching System.IO.DriveInfo, so drive data can
 * come through an interface.
 */
using System.IO;

namespace NorveVia.Pure.RestoreTool.Common.Drives
{
  public interface IDriveInfo
  {
    long AvailableFreeSpace { get; }
    string DriveFormat { get; }
    DriveType DriveType { get; }
    bool IsReady { get; }
    string Name { get; }
    DirectoryInfo RootDirectory { get; }
    long TotalFreeSpace { get; }
    long TotalSize { get; }
    string VolumeLabel { get; }
  }
}
