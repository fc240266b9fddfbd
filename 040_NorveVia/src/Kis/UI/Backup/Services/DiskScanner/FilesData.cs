/*
 * Mutable value that tallies a file count and a signed total size; being a struct, a change made
 * through a copy is lost unless it is stored back, which FolderData does after each AddFile or
 * DeleteFile.
 */
using System.Diagnostics;


namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    public struct FilesData
    {
        public ulong FilesCount
        {
            get => _filesCount;
            set => _filesCount = value;
        }

        /// <summary>
        /// A negative running size, e.g. -500 after deleting a 500-byte file from an empty tally,
        /// is reported as 0.
        /// </summary>
        public ulong TotalFilesSize => (ulong)(_filesSize < 0 ? 0L : _filesSize);

        public static FilesData operator +(FilesData first, FilesData second)
        {
            return new FilesData
            {
                FilesCount = first.FilesCount + second.FilesCount,
                _filesSize = first._filesSize + second._filesSize
            };
        }

        public void AddFile(long size)
        {
            FilesCount += 1;
            _filesSize += size;
        }

        public void DeleteFile(long size)
        {
            FilesCount -= 1;
            _filesSize -= size;
        }

        /// <summary>
        /// Hidden from the debugger because FilesCount already shows it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ulong _filesCount;

        private long _filesSize;
    }
}
