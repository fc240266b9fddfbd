/*
 * Lists the local drives where a storage can be created: only drives that are ready and of type
 * Fixed or Removable.
 */
using System.IO;

namespace NorveVia.Pure.RestoreTool.Storages
{
    // преодставляет перечень доступных локальных дисков для создания хранилища
    public sealed class AvailableLocalDrivesProvider
    {
        public IEnumerable<DriveInfo> GetDrives()
        {
            // ToList evaluates IsReady once, at call time, rather than on each enumeration.
            return DriveInfo.GetDrives().Where(info => info.IsReady &&
                                                       (info.DriveType == DriveType.Fixed || info.DriveType == DriveType.Removable))
                            .ToList();
        }
    }
}
