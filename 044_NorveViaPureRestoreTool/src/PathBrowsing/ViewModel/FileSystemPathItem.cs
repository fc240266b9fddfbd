/*
 * Represents one shell entry (a file, a folder or a virtual shell item) as a node in a browse
 * tree. The constructor takes the display name, icon, canonical path and hidden state from a
 * FileSystemEntryInfo. Folder children load lazily: Expand or LoadChildren starts a background
 * task that enumerates the folder in chunks through the context's ShellFolderHelper. Each chunk is
 * filtered, wrapped in new items and merged into Paths on the UI thread, with folders placed ahead
 * of files. The shared BrowseContext supplies the filter, the disposal state and the load
 * callback, and Rebind can swap in a new context later.
 */
using NorveVia.Pure.RestoreTool.NativeInterop;
using NorveVia.Pure.RestoreTool.PathBrowsing.Native;
using NorveVia.Pure.RestoreTool.Visuals.Interactivity;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Structs;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.User32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using static NorveVia.UI.Framework.NativeMethods.Api.User32.User32Dll;

namespace NorveVia.Pure.RestoreTool.PathBrowsing.ViewModel
{
    public sealed class FileSystemPathItem : FileSystemPathItemBase
    {
        public bool IsDirectory { get { return _info != null && _info.IsFolder; } }

        private static readonly char[] PathSeparators = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

        private readonly FileSystemPathItem _parent;
        private readonly FileSystemEntryInfo _info;

        /// <summary>
        /// Set before the first enumeration, so later Expand or LoadChildren calls never start a
        /// second task for this node.
        /// </summary>
        private bool _childrenLoadingStarted;
        private BrowseContext _context;
        private bool _areChildrenLoaded;
        /// <summary>
        /// Counts the folder children inserted so far, which is also where the next folder goes,
        /// while files are appended after it; for example, after two folders and three files, the
        /// next folder is inserted at index 2.
        /// </summary>
        private int _indexOfFirstFile;

        #region API

        public FileSystemPathItem Parent { get { return _parent; } }
        public override FileSystemPathObjectType SystemObjectType { get; set; } = FileSystemPathObjectType.Unknown;

        #endregion

        #region API for ViewModel

        internal FileSystemPathItem(
            BrowseContext context,
            FileSystemPathItem parent,
            FileSystemEntryInfo info)
        {
            Guard.ArgumentIsNotNull(context, null, nameof(context));
            Guard.ArgumentIsNotNull(info, null, nameof(info));

            _context = context;
            _parent = parent;
            _info = info;

            Name = info.FileInfo.DisplayName;
            // An icon is built only when the shell returned a non-zero handle; otherwise the item
            // has no icon.
            Icon = info.FileInfo.IconHandle != IntPtr.Zero ? IconRetriever.GetIconFromHandle(info.FileInfo.IconHandle) : null;
            HasChildren = IsDirectory;
            // An entry with a path starts as File and the folder check below overrides that, while
            // an entry with no path and no folder flag stays Unknown.
            if (!string.IsNullOrEmpty(info.FullPath))
            {
                FullPath = LongPath.GetCanonicalName(info.FullPath);
                SystemObjectType = FileSystemPathObjectType.File;
            }
            if (IsDirectory)
            {
                // Only folders get a Paths collection, and the AreChildrenLoaded setter reads it.
                Paths = new BulkObservableCollection<FileSystemPathItemBase>();
                SystemObjectType = FileSystemPathObjectType.Folder;
            }
            IsSemiTransparent = CheckHiddenAttribute();
        }

        public override bool AreChildrenLoaded
        {
            get { return _areChildrenLoaded; }
            set
            {
                _areChildrenLoaded = value;
                // Finishing clears the loading indicator, and HasChildren is recomputed from the
                // real children, so a folder that turns out empty loses its expander.
                IsLoading = !value;
                HasChildren = Paths.Any();
            }
        }

        public override bool IsThisPc()
        {
            return _context.ShellFolderHelper.IsThisPc(_info);
        }

        public override bool IsLibraries()
        {
            return _context.ShellFolderHelper.IsLibraries(_info);
        }

        public override bool IsNetworkItem()
        {
            return _context.ShellFolderHelper.IsNetworkItem(_info);
        }

        public override bool IsMyNetwork()
        {
            return _context.ShellFolderHelper.IsMyNetwork(_info);
        }

        public override bool HasSamePath(string path)
        {
            Guard.ArgumentIsNotNullOrEmpty(path, "path must not be null or empty", nameof(path));
            if (string.IsNullOrEmpty(FullPath))
            {
                return false;
            }

            // Trailing separators are trimmed on both sides and case is ignored, so "C:\Data\"
            // matches "c:\data".
            return string.Equals(FullPath.TrimEnd(PathSeparators), path.TrimEnd(PathSeparators), StringComparison.OrdinalIgnoreCase);
        }

        public override bool HasSameName(string name)
        {
            Guard.ArgumentIsNotNullOrEmpty(name, "name must not be null or empty", nameof(name));

            return string.Equals(Name, name, StringComparison.OrdinalIgnoreCase);
        }

        public override void Rebind(BrowseContext context)
        {
            Guard.ArgumentIsNotNull(context, null, nameof(context));
            _context = context;
            if (IsDirectory)
            {
                _context.ShellFolderHelper.RebindShellFolder(_info);
            }
        }

        /// <summary>
        /// Returns true only when children are already loaded. On the first call it starts loading
        /// and returns false, but still sets IsExpanded so the node is open when the children
        /// arrive.
        /// </summary>
        public override bool Expand()
        {
            if (!HasChildren)
            {
                return false;
            }
            if (AreChildrenLoaded)
            {
                IsExpanded = true;
                return true;
            }

            if (!_childrenLoadingStarted)
            {
                _childrenLoadingStarted = true;
                StartAsyncChildrenLoading();
            }
            IsExpanded = true;
            return AreChildrenLoaded;
        }

        public override void LoadChildren()
        {
            // Unlike Expand, this only triggers loading and never changes IsExpanded.
            if (AreChildrenLoaded || !HasChildren || _childrenLoadingStarted)
            {
                return;
            }

            _childrenLoadingStarted = true;
            StartAsyncChildrenLoading();
        }

        #endregion

        private void StartAsyncChildrenLoading()
        {
            Guard.Assert(_info.IsFolder, "_info.IsFolder", "_info.IsFolder");
            var enumerationTask = new Task(() =>
            {
                // The task does nothing if the context was disposed before it ran.
                if (_context.IsDisposed)
                {
                    return;
                }

                _context.ShellFolderHelper.EnumerateShellFolderByChunks(_info, _context.Filter, AddChildrenChunk);
            });

            enumerationTask.Start();
            // Waits up to 100 ms so that folders that enumerate quickly never show the loading
            // indicator; only a slower enumeration sets IsLoading.
            if (!enumerationTask.Wait(100))
            {
                Tracer.TraceInformation($"Load progress is shown for {FullPath}");
                IsLoading = true;
            }
        }

        private void AddChildrenChunk(IEnumerable<FileSystemEntryInfo> items, bool isFinished)
        {
            var paths = items
                .Where(item =>
                {
                    // Entries without a path always pass the path filter. A rejected entry has its
                    // icon handle destroyed here, because no item will own it.
                    if (string.IsNullOrEmpty(item.FullPath) || _context.PathFilter(item.FullPath))
                    {
                        return true;
                    }
                    DestroyIcon(item.FileInfo.IconHandle);
                    return false;
                })
                .Select(item => new FileSystemPathItem(_context, this, item))
                .ToList();

            InUiAsync(() =>
            {
                // Chunks that arrive after loading has completed, or after the context was
                // disposed, are dropped.
                if (AreChildrenLoaded || _context.IsDisposed)
                {
                    return;
                }

                foreach (var item in paths)
                {
                    if (item.IsDirectory)
                    {
                        Paths.Insert(_indexOfFirstFile, item);
                        _indexOfFirstFile++;
                    }
                    else
                    {
                        Paths.Add(item);
                    }
                }

                // Only the chunk flagged as final marks loading as done and notifies the context.
                if (isFinished)
                {
                    AreChildrenLoaded = true;
                    _context.ItemLoadedCallback();
                }
            });
        }

        private bool CheckHiddenAttribute()
        {
            // When the shell reported no attributes and a path exists, the Hidden flag is read
            // from the file system; otherwise the shell's own Hidden flag decides.
            return _info.FileInfo.Attributes == 0 && !string.IsNullOrEmpty(FullPath)
                ? CheckFileAttributeReadonly(FullPath, FileAttributes.Hidden)
                : _info.FileInfo.Attributes.HasFlag(ShGetAttributesOfFlags.Hidden);
        }

        private bool CheckFileAttributeReadonly(string path, System.IO.FileAttributes attribute)
        {
            Win32FindData data = default;
            Tracer.TraceInformation($"CheckFileAttributeReadonly for path: {path ?? "null"}");

            using (var handle = Kernel32Dll.FindFirstFile(path, ref data))
            {
                // A path that FindFirstFile cannot open yields false, so such an entry is treated
                // as not having the attribute.
                if (handle.IsInvalid)
                {
                    return false;
                }

                return data.FileAttributes.HasFlag(attribute);
            }
        }
    }
}
