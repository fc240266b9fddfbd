/*
 * Node of a folder tree built on demand, whose root has an empty name, whose first level holds
 * drive names such as "C:", and whose deeper levels hold plain folder names. Scan fills a node's
 * children and file tallies from the file system, and each change bumps DataVersion up through
 * every ancestor so a statistics task can detect it. GetFolderData sums tallies over a subtree,
 * taking selection, exclusions and backup folders from the shared BackupDataSet. Children are
 * guarded by one lock and file tallies by another, so scanning and reading statistics can run on
 * different threads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Framework.Common.Application;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    public sealed class Folder
    {
        public string Name { get; private set; }
        
        /// <summary>
        /// Полный путь к папке, включая окончательный
        /// слеш. Путь к папке - никогда не заканчивается
        /// на ".."
        /// </summary>
        public string FullPath
        {
            get
            {
                var parentDirectoryPath = Parent == null ? string.Empty : Parent.FullPath;
                // The root yields "", "C:" under the root yields "C:" plus a separator, and
                // "Users" below that yields "C:\Users\" on Windows.
                return string.IsNullOrEmpty(Name) ? parentDirectoryPath : $"{parentDirectoryPath}{Name}{Path.DirectorySeparatorChar}";
            }
        }

        public IList<Folder> Children
        {
            get
            {
                // Returns a copy so callers can iterate without holding the lock while children
                // are being added.
                lock (_childrenLock)
                    return _children.Values.ToList();
            }
        }

        public bool IsSelected => _dataSet.IsFolderSelected(this);

        public bool HasChildren
        {
            get
            {
                lock (_childrenLock)
                    return _children.Any();
            }
        }
        
        public bool IsFileExcluded(string fileName)
        {
            return _dataSet.IsFileExcluded(this, fileName);
        }

        public void ExcludeFileFromBackup(FileInfo fileInfo)
        {
            _dataSet.ExcludeFileFromBackup(this, fileInfo);
        }

        public void IncludeFileToBackup(string fileName)
        {
            _dataSet.IncludeFileToBackup(this, fileName);
        }

        internal Folder(string name, Folder parent, BackupDataSet dataSet)
        {
            Guard.ArgumentIsNotNull(dataSet);
            // Only the root may have an empty name, and only the root may lack a parent.
            Guard.Argument(string.IsNullOrEmpty(name) == (parent == null));

            Name = name;
            Parent = parent;
            _dataSet = dataSet;
            // The root has no files of its own, so it starts as scanned and FilesEnumerator never
            // holds it back.
            IsScanCompleted = IsRoot;
        }

        internal bool IsRoot => Parent == null;

        internal int Scan(IFileSystem fileSystem, int maxFilesToScan)
        {
            // A non-positive limit returns 0 and leaves the folder unscanned.
            if (maxFilesToScan <= 0)
                return 0;

            var path = FullPath;
            Guard.Assert(!string.IsNullOrWhiteSpace(path), "!string.IsNullOrWhiteSpace(path)");

            // All subfolders are created regardless of the file limit.
            fileSystem.EnumerateDirectories(path)
                .ForEach(directory => GetOrCreateChild(directory));

            var filesCount = 0;
            foreach (var file in fileSystem.EnumerateFiles(path))
            {
                lock (_scanLock)
                    _data.AddFile(file);

                filesCount++;
                // With a limit of 3 and five files, three are tallied, 3 is returned and the
                // folder is still marked scanned.
                if (filesCount >= maxFilesToScan)
                    break; // остальное дочитаем потом
            }
            IsScanCompleted = true;
            DataChanged();

            return filesCount;
        }

        internal bool IsScanCompleted { get; private set; }

        internal Folder GetOrCreateChild(string name)
        {
            // Names directly under the root must be a letter followed by the volume separator;
            // deeper names must be non-empty and free of invalid file name characters.
            Guard.Assert(IsValidName(name), "IsValidName(name)");

            Folder child;
            // Lookup and insert happen under one lock, so concurrent callers get the same child
            // for a given name.
            lock (_childrenLock)
            {
                if (!_children.TryGetValue(name, out child))
                {
                    child = new Folder(name, this, _dataSet);
                    _children[name] = child;
                }
            }

            return child;
        }


        internal int DataVersion { get; private set; }

        internal Folder Parent { get; private set; }

        internal FolderData GetFolderData()
        {
            // The root has no parent, so from the root only backup folders and their subtrees
            // count.
            return GetFolderData(Parent != null && Parent.IsSelected);
        }

        internal void DataChanged()
        {
            // Propagating to the root means a change anywhere also changes the root's version,
            // which FolderStatisticTask compares with its cached one.
            ++DataVersion;
            if (Parent != null)
                Parent.DataChanged();
            else
                _dataSet.FoldersDataChanged();
        }


        private FolderData GetFolderData(bool isParentSelected)
        {
            // A folder counts if it inherits selection and is not excluded, or if it is a backup
            // folder itself; e.g. an excluded folder under a backup folder adds none of its own
            // files, and its children then count only if they are backup folders.
            var isSelected = isParentSelected && !_dataSet.IsFolderExcluded(this) || _dataSet.IsBackupFolder(this);

            var data = new FolderData();
            // Children are summed even when this folder is not selected, because a backup folder
            // can sit below an unselected one.
            foreach (var childFolder in Children)
                data.Add(childFolder.GetFolderData(isSelected));

            if (!isSelected)
                return data;

            // Locked so that Scan cannot add tallies on another thread while they are copied.
            lock (_scanLock)
                data.Add(_data);

            // Exclude explicitly excluded files
            var excludedFiles = _dataSet.GetExcludedFiles(this);
            // Explicitly excluded files are subtracted from the tallies just added.
            foreach (var file in excludedFiles)
                data.DeleteFile(file);

            return data;
        }

        // в именах папок не может быть недопустимых символов
        private static bool IsValidFolderName(string name)
        {
            return !string.IsNullOrEmpty(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) == -1;
        }

        // имя корнего раздела - это X:
        private static bool IsValidRootFolderName(string name)
        {
            return name.Length == 2 && char.IsLetter(name[0]) && Path.VolumeSeparatorChar == name[1];
        }

        private bool IsValidName(string name)
        {
            return Parent == null ? IsValidRootFolderName(name) : IsValidFolderName(name);
        }

        #region Private fields & constants

        private readonly FolderData _data = new FolderData();
        private readonly Dictionary<string, Folder> _children = new Dictionary<string, Folder>(StringComparer.Ordinal);
        
        private readonly object _scanLock = new object();
        private readonly object _childrenLock = new object();
        
        private readonly BackupDataSet _dataSet;
        #endregion
    }
}
