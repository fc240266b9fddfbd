/*
 * Looks for a backup storage on local drives through Executers.InTpAsync. Ready fixed and
 * removable drives are tried in enumeration order, and the scan stops at the first storage found
 * because SelectMany is lazy. The task yields the default value when no drive holds one.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Pure.RestoreTool.Services
{
    public sealed class AsyncBackupStoragesSearcher
    {
        private readonly IStorageManager _storageManager;

        public AsyncBackupStoragesSearcher(IStorageManager storageManager)
        {
            _storageManager = Guard.EnsureArgumentIsNotNull(storageManager);
        }

        public Task<StorageInfo> TryFindStorageAsync() => 
            Executers.InTpAsync(() => 
                DriveInfo.GetDrives().Where(info => info.IsReady && (info.DriveType == DriveType.Fixed || info.DriveType == DriveType.Removable))
                    .SelectMany(o => _storageManager.FindStoragesAtVolume(o.RootDirectory.FullName, false)).FirstOrDefault());
    }
}
