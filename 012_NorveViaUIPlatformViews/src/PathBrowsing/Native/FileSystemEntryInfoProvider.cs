/*
 * Provides Windows Shell folder access for the path browser. Shell COM calls are sent to one
 * executor, and pidls and shell folders are turned into FileSystemEntryInfo objects. Every COM
 * object or pidl obtained is kept in _registeredComObjects, so Dispose can release them together
 * on the executor. DesktopFolder is bound once and serves as the root for comparing absolute pidls
 * and for binding folders by pidl. Folder contents come from EnumerateShellFolderByChunks, which
 * holds _disposeLocker for the whole walk. Dispose takes the same lock on a background task, so
 * releasing never runs during an enumeration.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.UI.Common.Collections;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Exceptions.Diagnostics;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

namespace NorveVia.UI.Platform.Views.PathBrowsing.Native
{
    /// <summary>
    /// Provides methods to work with file system entries and its shell folders. 
    /// </summary>
    public sealed class FileSystemEntryInfoProvider : IDisposable
    {
        /// <summary>
        /// Registered objects are disposed only when the provider is disposed. Nothing is removed
        /// earlier, so pidls and folders handed out in FileSystemEntryInfo objects are not released
        /// by this class before then.
        /// </summary>
        private readonly ConcurrentSet<IDisposable> _registeredComObjects = new ConcurrentSet<IDisposable>();
        /// <summary>
        /// Binding the desktop folder, comparing pidls, enumerating and final release all run
        /// through this executor. EnumIdListExtensions.Next demands an STA thread, which is why
        /// enumeration happens inside Execute.
        /// </summary>
        private readonly DedicatedStaThreadExecutor _executor;
        /// <summary>
        /// Bound lazily by DesktopFolder on first read.
        /// </summary>
        private ComObject<IShellFolder> _desktopShellFolder;
        /// <summary>
        /// Built on the first IsNetworkItem call and reused afterwards.
        /// </summary>
        private List<ComPtr> _networkPidls;
        /// <summary>
        /// Only successful lookups are stored here, so a failed known-folder lookup is retried on
        /// the next call.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, ComPtr> _knownFolderPidls = new ConcurrentDictionary<Guid, ComPtr>();

        private bool _disposed;
        // doesn't use `_disposed` bool flag inside (off of the locker) to prevent unnecessary lock contention after setting `_disposed = true`.
        private bool _disposing;
        /// <summary>
        /// Held by EnumerateShellFolderByChunks for the whole enumeration and by the disposal task,
        /// so the two never overlap.
        /// </summary>
        private readonly object _disposeLocker = new object();

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("PathBrowserDialog");
        
        /// <summary>
        /// Number of kept items gathered before an intermediate chunk is handed to the callback.
        /// </summary>
        const int ChunkSize = 100;

        public FileSystemEntryInfoProvider()
        {
            _executor = new DedicatedStaThreadExecutor();
        }
        
        public ComObject<IShellFolder> DesktopFolder
        {
            get
            {
                if (_desktopShellFolder == null)
                {
                    // Fetched on the executor. A failed lookup trips the assert, and a successful
                    // one is registered so Dispose releases it.
                    var desktopShellFolder = _executor.Execute(NativeShellMethodsWrapper.GetDesktopFolder);
                    Guard.Assert(desktopShellFolder.HasValue, $"{nameof(desktopShellFolder)}.{nameof(desktopShellFolder.HasValue)}");
                    _desktopShellFolder = RegisterDisposableComObject(desktopShellFolder.Value);
                }

                return _desktopShellFolder;
            }
        }

        public FileSystemEntryInfo DesktopInfo
        {
            get
            {
                // Each read requests a new desktop pidl and registers it, so repeated reads add
                // more objects for Dispose to release.
                var desktopPidl = GetKnownFolderPidl(KnownFolders.FOLDERID_Desktop);
                return new FileSystemEntryInfo(desktopPidl, GetFileInfo(desktopPidl), GetFullPath(desktopPidl), DesktopFolder);
            }
        }

        #region Special folder checking methods

        public bool IsThisPc(FileSystemEntryInfo info)
        {
            // Compares against the cached This PC pidl. If that lookup failed, ComPtr.Zero is used
            // as the other operand.
            return AreEqualAbsolutePidls(info.Pidl, GetCachedKnownFolderPidl(KnownFolders.FOLDERID_ComputerFolder));
        }

        public bool IsMyNetwork(FileSystemEntryInfo info)
        {
            return AreEqualAbsolutePidls(info.Pidl, GetCachedKnownFolderPidl(KnownFolders.FOLDERID_NetworkFolder));
        }

        public bool IsLibraries(FileSystemEntryInfo info)
        {
            return AreEqualAbsolutePidls(info.Pidl, GetCachedKnownFolderPidl(KnownFolders.FOLDERID_Libraries));
        }

        public bool IsNetworkItem(FileSystemEntryInfo info)
        {
            // Filled once with the pidls of the Network and NetHood known folders. Lookups that
            // failed (ComPtr.Zero) are dropped, so the list may hold zero, one or two entries.
            if (_networkPidls == null)
            {
                Guid[] knownFolderGuids =
                {
                        KnownFolders.FOLDERID_NetworkFolder,
                        KnownFolders.FOLDERID_NetHood
                    };

                _networkPidls = knownFolderGuids
                    .Select(GetKnownFolderPidl)
                    .Where(p => p != ComPtr.Zero)
                    .ToList();
            }

            // Each candidate is compared on the executor through the desktop folder.
            return _networkPidls.Any(np => AreEqualAbsolutePidls(info.Pidl, np));
        }

        #endregion

        public void RebindShellFolder(FileSystemEntryInfo info)
        {
            Guard.ArgumentIsNotNull(info);
            Guard.Argument(info.IsFolder);
            // Binds a fresh IShellFolder for the entry's own pidl from the desktop folder. The
            // replaced ShellFolder is not disposed by this method.
            info.ShellFolder = ShellFolderFromPidl(info.Pidl);
        }

        /// <summary>
        /// Enumerates the children of the parent shell folder on the STA thread and passes them to the callback in chunks.
        /// </summary>
        /// <param name="parent">Folder whose children are enumerated.</param>
        /// <param name="filter">Shell enumeration flags.</param>
        /// <param name="addChunk">Receives each chunk and whether it is the last one.</param>
        public void EnumerateShellFolderByChunks(FileSystemEntryInfo parent, ShContentFolderFlags filter, Action<IEnumerable<FileSystemEntryInfo>, bool> addChunk)
        {
            Guard.ArgumentIsNotNull(parent);
            Guard.ArgumentIsNotNull(parent.ShellFolder);

            Tracer.TraceInformation($"Enumerate shell folder: {parent.FullPath}");

            // The lock spans the executor call and the final callback, so a Dispose issued
            // meanwhile waits until enumeration ends. The _disposing checks let enumeration end
            // early. If _disposed is already set, no callback is made at all.
            lock (_disposeLocker)
            {
                if (_disposed) return;
                // Intermediate chunks go to addChunk from inside this delegate, on the executor's
                // thread. Only the last chunk is delivered after Execute returns, on the calling
                // thread.
                var resultItems = _executor.Execute(delegate
                {
                    var currentItems = new List<FileSystemEntryInfo>();
                    int counter = 0;
                    var enumerator = parent.ShellFolder.GetEnumerator(filter);
                    // A folder that yields no enumerator produces an empty list, which is still
                    // delivered as the final chunk.
                    if (!enumerator.HasValue)
                    {
                        return currentItems;
                    }

                    try
                    {
                        if (_disposing)
                        {
                            return currentItems;
                        }

                        // Evaluated at most once per enumeration, and only when a kept child has
                        // no file system path.
                        var searchInLibsByPathOnly = new Lazy<bool>(() => IsLibraries(parent));
                        while (enumerator.Value.Next(out var childPidl))
                        {
                            // Registered before the disposal check, so the pidl is released even
                            // when the loop stops right here.
                            RegisterDisposableComObject(childPidl);

                            if (_disposing)
                            {
                                return currentItems;
                            }

                            // The enumerator yields pidls relative to the parent. Combining with
                            // the parent's absolute pidl gives the pidl used for file info, path
                            // and the new entry.
                            var absolutePidl = NativeShellMethodsWrapper.CombinePidl(parent.Pidl, childPidl);
                            RegisterDisposableComObject(absolutePidl);

                            var fileInfo = GetFileInfo(absolutePidl);
                            // Items that carry neither the Filesystem nor the FileSystemAncestor
                            // attribute are logged and skipped.
                            if (!fileInfo.Attributes.HasFlag(ShGetAttributesOfFlags.Filesystem) &&
                                !fileInfo.Attributes.HasFlag(ShGetAttributesOfFlags.FileSystemAncestor))
                            {
                                Tracer.TraceInformation($"{fileInfo.DisplayName} is not a file system member");
                                continue;
                            }

                            var path = GetFullPath(absolutePidl);
                            // Only when the parent is the Libraries folder does an empty path fall
                            // back to LibraryFolderPathProvider. Elsewhere the path stays empty.
                            if (string.IsNullOrWhiteSpace(path) && searchInLibsByPathOnly.Value)
                            {
                                path = LibraryFolderPathProvider.GetPath(absolutePidl);
                            }

                            // An item flagged as both folder and stream is treated as a file, so
                            // it appears only when NonFolders is requested.
                            var isFolder = fileInfo.Attributes.HasFlag(ShGetAttributesOfFlags.Folder) &&
                                           !fileInfo.Attributes.HasFlag(ShGetAttributesOfFlags.Stream);
                            if (isFolder)
                            {
                                // Binding uses the relative child pidl against the parent's shell
                                // folder. A folder that cannot be bound is logged and left out.
                                var shellFolder = parent.ShellFolder.GetShellFolderFromPidl(childPidl);
                                if (shellFolder.HasValue)
                                {
                                    RegisterDisposableComObject(shellFolder.Value);
                                    currentItems.Add(new FileSystemEntryInfo(absolutePidl, fileInfo, path, shellFolder.Value));
                                }
                                else
                                {
                                    Tracer.TraceError($"GetShellFolderFromPidl error. DisplayName='{fileInfo.DisplayName}', parent path='{parent.FullPath}'");
                                }
                            }
                            else if (filter.HasFlag(ShContentFolderFlags.NonFolders))
                            {
                                currentItems.Add(new FileSystemEntryInfo(absolutePidl, fileInfo, path));
                            }

                            // Example: 250 kept items give chunks of 100 and 100 here, then the
                            // remaining 50 as the final chunk, and the completion trace reports
                            // 250. Once disposal starts, no more intermediate chunks are sent.
                            if (currentItems.Count >= ChunkSize && !_disposing)
                            {
                                counter += currentItems.Count;
                                addChunk(currentItems, false);
                                currentItems = new List<FileSystemEntryInfo>();
                            }
                        }
                    }
                    finally
                    {
                        // Runs on every exit, including the early returns on disposal.
                        enumerator.Value.Dispose();
                    }
                    Tracer.TraceInformation($"Enumerate shell folder {parent.FullPath} complete: {counter + currentItems.Count} item(s) loaded");
                    return currentItems;
                });
 
                // Skipped when disposal began during the walk, so the caller then gets no chunk
                // marked as last.
                if (!_disposing)
                {
                    addChunk(resultItems, true);
                }
            }
        }

        /// <summary>
        /// Marks the provider as disposing at once and does the release on a background task. The
        /// method returns without waiting for that task.
        /// </summary>
        public void Dispose()
        {
            // A repeated call, or a call after disposal finished, does nothing.
            if (_disposed || _disposing) return;
            _disposing = true;
            var t = Task.Factory.StartNew(() =>
            {
                if (_disposed) return;
                // Waits for any running enumeration to finish before releasing anything.
                lock (_disposeLocker)
                {
                    // Every registered pidl and shell folder is disposed on the executor, and then
                    // the set is cleared.
                    _executor.Execute(() =>
                    {
                        foreach (var comObject in _registeredComObjects)
                        {
                            comObject.Dispose();
                        }

                        _registeredComObjects.Clear();
                        return 0;
                    }, false);

                    // The executor is disposed only after its last job has run. _disposed is set
                    // afterwards, still inside the lock.
                    _executor.Dispose();
                    _disposed = true;
                }
            });
        }

        #region Helpers methods

        
        private static string GetFullPath(ComPtr pidl)
        {
            // A pidl with no file system path yields an empty string rather than null, which the
            // Libraries fallback checks with IsNullOrWhiteSpace.
            return NativeShellMethodsWrapper.GetFullPath(pidl).GetStringOrEmpty();
        }

        /// <summary>
        /// Returns shell file info of the item associated with the pidl.
        /// </summary>
        private ShFileInfo GetFileInfo(ComPtr pidl)
        {
            // Attributes, display name and icons are requested in one call, and the attributes
            // drive the file system and folder checks during enumeration. A failed call trips the
            // assert.
            var fileInfo = NativeShellMethodsWrapper.GetShellFileInfo(pidl, ShGetFileInfoFlags.Pidl | ShGetFileInfoFlags.Attributes | ShGetFileInfoFlags.DisplayName | ShGetFileInfoFlags.Icon | ShGetFileInfoFlags.SmallIcon);
            Guard.Assert(fileInfo.HasValue, $"{nameof(fileInfo)}.{nameof(fileInfo.HasValue)}");
            return fileInfo.Value;
        }

        private bool AreEqualAbsolutePidls(ComPtr pidl1, ComPtr pidl2)
        {
            // The comparison runs on the executor through the desktop folder.
            return _executor.Execute(() => DesktopFolder.AreEqualAbsolutePidls(pidl1, pidl2));
        }

        private ComPtr GetKnownFolderPidl(Guid guid)
        {
            // A failed lookup yields ComPtr.Zero instead of throwing. A successful one is
            // registered for release on Dispose.
            return NativeShellMethodsWrapper.GetKnownFolderPidl(guid)
                .Do(o => RegisterDisposableComObject(o))
                .UnwrapOrCreate(() => ComPtr.Zero);
        }

        private ComPtr GetCachedKnownFolderPidl(Guid guid)
        {
            // Example: the first call for Libraries resolves and stores the pidl, and later calls
            // return that same ComPtr.
            if (_knownFolderPidls.TryGetValue(guid, out var pidl)) return pidl;
            pidl = GetKnownFolderPidl(guid);
            if (pidl != ComPtr.Zero) _knownFolderPidls[guid] = pidl;
            return pidl;
        }

        private ComObject<IShellFolder> ShellFolderFromPidl(ComPtr pidl)
        {
            // Binding and registration both happen on the executor. A folder that cannot be bound
            // trips the assert.
            var shellFolder = _executor.Execute(() => DesktopFolder.GetShellFolderFromPidl(pidl)
                .Do(o => RegisterDisposableComObject(o)));
            Guard.Assert(shellFolder.HasValue, $"{nameof(shellFolder)}.{nameof(shellFolder.HasValue)}");
            return shellFolder.Value;
        }

        /// <summary>
        /// Returns its argument unchanged, so registration can wrap an expression in place.
        /// </summary>
        private T RegisterDisposableComObject<T>(T com) where T : IDisposable
        {
            _registeredComObjects.Add(com);
            return com;
        }

        #endregion
    }
}
