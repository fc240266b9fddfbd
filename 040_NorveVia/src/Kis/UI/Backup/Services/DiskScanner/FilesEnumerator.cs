/*
 * Walks a folder tree breadth-first from one or more start folders and yields, one per MoveNext,
 * the files of folders that are both selected and already scanned, reading them from the file
 * system one folder at a time. Current is a single FilesEnumeratorResult whose File and Parent are
 * overwritten on each step, so callers must copy any values they keep.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    public sealed class FilesEnumerator : IEnumerator<FilesEnumeratorResult>
    {
        #region Constructor

        public FilesEnumerator(FileSystem fileSystem, IEnumerable<Folder> folders)
        {
            Guard.ArgumentIsNotNull(fileSystem);
            Guard.ArgumentIsNotNull(folders);
            // At least one start folder is required.
            Guard.Argument(folders.Any());

            _rootFolders = folders.ToList();
            _fileSystem = fileSystem;

            Reset();
        }
            
        #endregion
            
        #region Methods & Properties

        public void Dispose()
        {
        }

        public bool MoveNext()
        {
            // A new folder is read only after the previous folder's files are all handed out.
            if (_files.Count == 0 && !ScanForFiles())
                return false;

            Current.File = _files.Dequeue();
            return true;
        }

        public void Reset()
        {
            _files.Clear();
            _scanQueue.Clear();

            _rootFolders.ForEach(_scanQueue.Enqueue);
            Current = new FilesEnumeratorResult();
        }

        public FilesEnumeratorResult Current { get; private set; }

        object IEnumerator.Current => Current;

        private bool ScanForFiles()
        {
            var foldersToRescan = new List<Folder>();
            // Stops as soon as one folder has produced files, so Current.Parent set below always
            // names the folder the queued files came from.
            while (_scanQueue.Any() && !_files.Any())
            {
                var folder = _scanQueue.Dequeue();

                // A selected folder that is not yet scanned is held back without queuing its
                // children, then put back at the end of this pass so a later call can try it;
                // MoveNext returns false while such folders are still queued.
                if (!folder.IsScanCompleted && folder.IsSelected)
                {
                    foldersToRescan.Add(folder);
                    continue;
                }

                foreach (var childFolder in folder.Children)
                    _scanQueue.Enqueue(childFolder);

                // The root and unselected or unscanned folders contribute no files, only their
                // children.
                if (folder.IsRoot || !folder.IsScanCompleted || !folder.IsSelected)
                    continue;

                var path = folder.FullPath;
                Guard.Assert(!string.IsNullOrWhiteSpace(path), "!string.IsNullOrWhiteSpace(path)");

                _fileSystem
                    .EnumerateFiles(path)
                    .ForEach(_files.Enqueue);

                Current.Parent = folder;
            }

            foreach (var folder in foldersToRescan)
                _scanQueue.Enqueue(folder);

            return _files.Any();
        }

        #endregion

        #region Fields & Constants

        private readonly Queue<FileInfo> _files = new Queue<FileInfo>();
        private readonly FileSystem _fileSystem;
        private readonly List<Folder> _rootFolders;
        private readonly Queue<Folder> _scanQueue = new Queue<Folder>();

        #endregion
    }
}
