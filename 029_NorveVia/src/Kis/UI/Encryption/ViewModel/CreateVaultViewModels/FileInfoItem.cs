/*
 * Describes one file, folder or drive root picked for a new vault as display data for a list
 * entry: name, parent path, icon, total size, file count and a command that opens it in Explorer.
 * Every value is computed once in the constructor through the injected path and file-system
 * services and cannot change afterwards, since all setters are private.
 */
using System;
using System.IO;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

#pragma warning disable CA1056 // Uri properties should not be strings

namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public sealed class FileInfoItem
    {
        public FileInfoItem(
            string filepath,
            ILongPathFileService longPathFileService,
            IFileSystemEntryService fileSystemEntryService,
            ILongPathService longPathService)
        {
            Guard.IsNotNull(longPathFileService, null, nameof(longPathFileService));
            Guard.IsNotNull(fileSystemEntryService, null, nameof(fileSystemEntryService));
            Guard.IsNotNull(longPathService, null, nameof(longPathService));

            // A drive root is not split into a name and a parent; the given path is used unchanged
            // for both FileName and FilePath.
            IsDriveRoot = longPathService.IsDriveRoot(filepath);
            if (IsDriveRoot)
            {
                FileName = FilePath = filepath;
            }
            else
            {
                // The trailing separator is removed first, and FullPath, the icon lookup and the
                // size lookup all use this trimmed path.
                filepath = longPathService.RemoveTrailingSlash(filepath);
                FileName = longPathFileService.GetFileName(filepath);
                FilePath = longPathService.GetParentPath(filepath);
            }

            FullPath = filepath;
            Icon = IconRetriever.GetIcon(filepath, NativeIconSize.Small, Directory.Exists(filepath), true, true);
            var fileSystemInfo = fileSystemEntryService.SizeAndAmountOf(filepath);
            // When SizeAndAmountOf returns no value, the entry counts as zero bytes and one file.
            Size = (ulong)(fileSystemInfo.HasValue ? fileSystemInfo.Value.Size : 0);
            TotalFilesCount = (ulong)(fileSystemInfo.HasValue ? fileSystemInfo.Value.TotalFilesCount : 1);
            // The command reads FullPath when it runs and passes it to
            // ExplorerLauncher.OpenWithFocusOnFile.
            OpenFolder = new DelegateCommand(() => { new ExplorerLauncher().OpenWithFocusOnFile(FullPath); });
        }

        public ICommand OpenFolder
        {
            get;
            private set;
        }

        public ulong TotalFilesCount
        {
            get;
            private set;
        }

        public string FullPath
        {
            get;
            private set;
        }

        public string FileName
        {
            get;
            private set;
        }

        public string FilePath
        {
            get;
            private set;
        }

        public bool IsDriveRoot
        {
            get;
            private set;
        }

        public ulong Size
        {
            get;
            private set;
        }

        public ImageSource Icon
        {
            get;
            private set;
        }
    }
}
