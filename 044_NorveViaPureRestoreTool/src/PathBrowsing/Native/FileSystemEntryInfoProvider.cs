/*
 * Walks the Windows shell namespace for a path browser, running shell calls on one dedicated STA
 * thread. Every pidl and shell folder it obtains is added to one set, and `Dispose` releases them
 * all together. Entries come from the desktop folder and from known-folder pidls.
 * `EnumerateShellFolderByChunks` turns a folder's children into entries and hands them to a
 * callback in batches. `_disposing` makes a running enumeration stop early. `_disposeLocker` makes
 * disposal wait until any enumeration has finished before the objects and the STA thread are
 * released.
 */
using IntPtr = nint;
using System.Collections.Concurrent;
using NorveVia.Pure.RestoreTool.Common.Collections;
using NorveVia.UI.Common.Collections;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.Pure.RestoreTool.Common.Threading;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

namespace NorveVia.Pure.RestoreTool.PathBrowsing.Native
{
	public sealed class FileSystemEntryInfoProvider : IDisposable
	{
		public FileSystemEntryInfoProvider()
		{
			_executor = new DedicatedStaThreadExecutor();
		}

		public ComObject<IShellFolder> DesktopFolder
		{
			get
			{
				// Bound once on the STA thread and registered for disposal. The assert fails if
				// the shell returns no desktop folder.
				if (_desktopShellFolder == null)
				{
					Option<ComObject<IShellFolder>> desktopShellFolder = _executor.Execute(NativeShellMethodsWrapper.GetDesktopFolder);
					Guard.Assert(desktopShellFolder.HasValue, nameof(desktopShellFolder) + "." + nameof(desktopShellFolder.HasValue));

					_desktopShellFolder = RegisterDisposableComObject(desktopShellFolder.Value);
				}

				return _desktopShellFolder;
			}
		}

		public bool IsThisPc(FileSystemEntryInfo info)
		{
			// The known-folder pidl is cached after the first non-zero lookup. The comparison is
			// done by the desktop folder on the STA thread.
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
			// Built on first use. Known folders that return no pidl are left out, so an item
			// matches only the folders that resolved.
			if (_networkPidls == null)
			{
				Guid[] folderIds = new[]
				{
					KnownFolders.FOLDERID_NetworkFolder,
					KnownFolders.FOLDERID_NetHood
				};

				_networkPidls = folderIds
					.Select(f => GetKnownFolderPidl(f))
					.Where(p => p != ComPtr.Zero)
					.ToList();
			}

			return _networkPidls.Any(np => AreEqualAbsolutePidls(info.Pidl, np));
		}

		public FileSystemEntryInfo DesktopInfo
		{
			get
			{
				// Each read fetches and registers a new desktop pidl and builds a new entry that
				// shares the cached desktop folder.
				ComPtr desktopPidl = GetKnownFolderPidl(KnownFolders.FOLDERID_Desktop);
				return new FileSystemEntryInfo(desktopPidl, GetFileInfo(desktopPidl), GetFullPath(desktopPidl), DesktopFolder);
			}
		}

		/// <summary>
		/// Handle library_folder items and other virtual special folders, where property System.ParsingPath is absent, but the member of filesystem is correct
		/// </summary>
		public void RebindShellFolder(FileSystemEntryInfo info)
		{
			Guard.ArgumentIsNotNull(info);
			Guard.Argument(info.IsFolder);

			// Binds from the desktop folder using the absolute pidl. The previous folder is not
			// released here; it stays in the registered set until `Dispose`.
			info.ShellFolder = ShellFolderFromPidl(info.Pidl);
		}

		public void EnumerateShellFolderByChunks(FileSystemEntryInfo parent, ShContentFolderFlags filter, Action<IEnumerable<FileSystemEntryInfo>, bool /*isRoot*/> addChunk)
		{
			Guard.ArgumentIsNotNull(parent);
			Guard.ArgumentIsNotNull(parent.ShellFolder);
			Tracer.TraceInformation($"Enumerate shell folder: {parent.FullPath}");

			// Holding the lock for the whole enumeration makes `Dispose`'s background task wait. A
			// provider that has already been disposed returns without calling `addChunk`.
			lock (_disposeLocker)
			{
				if (_disposed)
				{
					return;
				}

				List<FileSystemEntryInfo> result = _executor.Execute(() =>
				{
					List<FileSystemEntryInfo> result = new List<FileSystemEntryInfo>();
					int totalItems = 0;

					// A folder whose enumerator cannot be created yields one empty final chunk.
					Option<ComObject<IEnumIDList>?> enumeratorOptional = parent.ShellFolder.GetEnumerator(filter);
					if (!enumeratorOptional.HasValue)
						return result;

					try
                    {
                        if (_disposing)
                            return result;

                        // Evaluated at most once, and only when some child has a blank path.
                        Lazy<bool> isLibraries = new Lazy<bool>(() => IsLibraries(parent));
                        while (enumeratorOptional.Value.Next(out ComPtr? pIdl))
                        {
                            // Every ID is registered before the disposing check, so IDs that are
                            // skipped or left unfinished are still freed at `Dispose`.
                            RegisterDisposableComObject(pIdl);

                            if (_disposing)
                            {
                                return result;
                            }

                            // Children carry absolute pidls, built from the parent's absolute pidl
                            // and the relative ID.
                            ComPtr absPidlChild = NativeShellMethodsWrapper.CombinePidl(parent.Pidl, pIdl);
                            RegisterDisposableComObject(absPidlChild);

                            ShFileInfo childInfo = GetFileInfo(absPidlChild);
                            // Items that are neither file-system members nor ancestors of them,
                            // such as purely virtual items, are dropped.
                            if (!childInfo.Attributes.HasFlag(ShGetAttributesOfFlags.FileSystem) && !childInfo.Attributes.HasFlag(ShGetAttributesOfFlags.FileSysAncestor))
                            {
                                Tracer.TraceInformation($"{childInfo.DisplayName} is not a file system member");
                                continue;
                            }

                            string? path = GetFullPath(absPidlChild);

                            // The library path lookup is a fallback used only for children of the
                            // Libraries folder whose parsed path is blank.
                            if (string.IsNullOrWhiteSpace(path) && isLibraries.Value)
                                path = LibraryFolderPathProvider.GetPath(absPidlChild);

                            // Items flagged as both folder and stream are treated as files, so
                            // they are only listed when `IncludeItems` is set.
                            bool isFolder = childInfo.Attributes.HasFlag(ShGetAttributesOfFlags.Folder) && !childInfo.Attributes.HasFlag(ShGetAttributesOfFlags.Stream);
                            if (isFolder)
                            {
                                // Binds from the parent using the relative ID. A failed bind drops
                                // the child with an error trace.
                                Option<ComObject<IShellFolder>?> childShellFolder = parent.ShellFolder.GetShellFolderFromPidl(pIdl);
                                if (!childShellFolder.HasValue)
                                {
                                    Tracer.TraceError($"GetShellFolderFromPidl error. DisplayName='{childInfo.DisplayName}', parent path='{parent.FullPath}'");
                                    continue;
                                }

                                RegisterDisposableComObject(childShellFolder.Value);
                                result.Add(new FileSystemEntryInfo(absPidlChild, childInfo, path, childShellFolder.Value));
                            }
                            else if (filter.HasFlag(ShContentFolderFlags.IncludeItems))
                            {
                                result.Add(new FileSystemEntryInfo(absPidlChild, childInfo, path));
                            }

                            // Intermediate batches go out from the STA thread with `isRoot` false.
                            // For example, 250 kept children give two calls of 100, then 50 in the
                            // final call with true.
                            if (result.Count >= ChunkSize && !_disposing)
                            {
                                totalItems += result.Count;
                                addChunk(result, false);
                                result = new List<FileSystemEntryInfo>();
                            }
                        }
                    }
                    finally
                    {
                        // The enumerator is released in every case, including early returns while
                        // disposing.
                        enumeratorOptional.Value.Dispose();
                    }

					Tracer.TraceInformation($"Enumerate shell folder {parent.FullPath} complete: {totalItems + result.Count} item(s) loaded");

					return result;

				});

				// The last chunk (`isRoot` true) is skipped if disposal began meanwhile. It is
				// sent from the caller's thread.
				if (_disposing)
				{
					return;
				}

				addChunk(result, true);
			}
		}

		public void Dispose()
		{
			// Returns at once on repeat calls. The real release runs on a thread-pool task, so
			// callers never block on a running enumeration.
			if (_disposed || _disposing)
				return;

			_disposing = true;

			// The task waits on `_disposeLocker`, then releases every registered COM object on the
			// STA thread before shutting that thread down. Only then is `_disposed` set.
			Task.Factory.StartNew(() =>
			{
				if (_disposed)
					return;

				lock (_disposeLocker)
				{
					_executor.Execute(() =>
					{
						foreach (IDisposable disposableObject in _registeredComObjects)
						{
							disposableObject.Dispose();
						}

						_registeredComObjects.Clear();

						return 0;
					});

					_executor.Dispose();

					_disposed = true;
				}
			});
		}

		private ShFileInfo GetFileInfo(ComPtr pidl)
		{
			ShFileInfo? fileInfo = NativeShellMethodsWrapper.GetShellFileInfo(pidl, ShGetFileInfoFlags.Attributes | ShGetFileInfoFlags.DisplayName | ShGetFileInfoFlags.Icon | ShGetFileInfoFlags.Pidl | ShGetFileInfoFlags.SmallIcon);
			Guard.Assert(fileInfo.HasValue, nameof(fileInfo) + "." + nameof(fileInfo.HasValue));

			return fileInfo.Value;
		}

		private static string? GetFullPath(ComPtr pidl)
		{
			return NativeShellMethodsWrapper.GetFullPath(pidl).GetStringOrEmpty();
		}

		private bool AreEqualAbsolutePidls(ComPtr pidl1, ComPtr pidl2)
		{
			// Runs on the STA thread and touches `DesktopFolder`, which binds it on first use.
			return _executor.Execute(() => DesktopFolder.AreEqualAbsolutePidls(pidl1, pidl2));
		}

		private ComPtr GetKnownFolderPidl(Guid guid)
		{
			return NativeShellMethodsWrapper.GetKnownFolderPidl(guid)
				.Do(o => RegisterDisposableComObject(o))
				.UnwrapOrCreate(() => ComPtr.Zero);
		}

		private ComPtr GetCachedKnownFolderPidl(Guid guid)
		{
			// Only non-zero pidls are cached, so a folder that failed to resolve is looked up
			// again on the next call.
			if (_knownFolderPidls.TryGetValue(guid, out ComPtr pidl)) return pidl;
			pidl = GetKnownFolderPidl(guid);
			if (pidl != ComPtr.Zero) _knownFolderPidls[guid] = pidl;
			return pidl;
		}

		private ComObject<IShellFolder> ShellFolderFromPidl(ComPtr pidl)
		{
			Option<ComObject<IShellFolder>?> shellFolder = _executor.Execute(() => 
				DesktopFolder
				.GetShellFolderFromPidl(pidl)
				.Do(o => RegisterDisposableComObject(o)));
			Guard.Assert(shellFolder.HasValue, nameof(shellFolder) + "." + nameof(shellFolder.HasValue));

			return shellFolder.Value!;
		}

		private T RegisterDisposableComObject<T>(T com) where T : IDisposable
		{
			// Objects are kept in one concurrent set until `Dispose`; nothing is released earlier.
			_registeredComObjects.Add(com);
			return com;
		}

		private readonly DedicatedStaThreadExecutor _executor;

		private readonly ConcurrentSet<IDisposable> _registeredComObjects = new ConcurrentSet<IDisposable>();
		private readonly object _disposeLocker = new object();
		private ComObject<IShellFolder>? _desktopShellFolder;
		private List<ComPtr> _networkPidls;
		private readonly ConcurrentDictionary<Guid, ComPtr> _knownFolderPidls = new ConcurrentDictionary<Guid, ComPtr>();
		private bool _disposed;
		private bool _disposing;
		private const int ChunkSize = 100;

		private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.PathBrowserDialog);
	}
}
