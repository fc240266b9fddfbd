/*
 * Immutable display record for one failed item, holding the full path, the file name taken from it
 * and the size.
 */
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel.Cloud
{
    public sealed class FailedItem
    {
        #region Properties

        public string ShortName { get; }

        public string FullPath { get; }

        public ulong Size { get; }

        #endregion Properties

        public FailedItem(string path, ulong size)
        {
            FullPath = Guard.EnsureArgumentIsNotNull(path, null, nameof(path));
            // FullPath is assigned first because the short name is derived from the guarded path.
            ShortName = LongPathFile.GetFileName(FullPath);
            Size = size;
        }
    }
}
