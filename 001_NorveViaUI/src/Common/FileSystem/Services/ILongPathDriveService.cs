/*
 * Reports whether a path's device is ready and how much free space it has.
 */
namespace NorveVia.UI.Common.FileSystem.Services
{
    public interface ILongPathDriveService
    {
        bool IsDeviceReady(string path);
        long GetAvailableFreeSpace(string path);
    }
}
