// The library folder lookup of the path browser (012 PathBrowsing/Native/LibraryFolderPathProvider.cs), in this
// tool's copy of the browser, which FileSystemEntryInfoProvider calls with its own ComPtr.
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Core.Exceptions.Diagnostics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Classes;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

namespace NorveVia.Pure.RestoreTool.PathBrowsing.Native
{
    internal static class LibraryFolderPathProvider
    {
        /// <summary>
        /// Returns the file-system path of the first folder in the library at pidl, or an empty
        /// string when the item, the library or its folders cannot be read; it never returns null.
        /// </summary>
        public static string GetPath(ComPtr pidl)
        {
            Guard.ArgumentIsNotNull(pidl, null, nameof(pidl));

            using (var shellItem = CreateItemFromIDList(pidl))
            {
                if (shellItem is null)
                {
                    return string.Empty;
                }

                // Nested inside the item's using, so the item is disposed only after the library
                // wrapper.
                using (var shellLibrary = LoadLibraryFromItem(shellItem.Value))
                {
                    if (shellLibrary is null)
                    {
                        return string.Empty;
                    }

                    return GetFirstLibraryFolderPath(shellLibrary.Value) ?? string.Empty;
                }
            }
        }

        private static ComObject<IShellItem> CreateItemFromIDList(ComPtr pidl)
        {
            Guard.ArgumentIsNotNull(pidl, null, nameof(pidl));

            int result = Shell32Dll.SHCreateItemFromIDList((IntPtr)pidl, new Guid("43826d1e-e718-42ee-bc55-a1e261c37bfe"), out IShellItem shellItem);
            if (HResult.IsSucceeded(result))
            {
                return new ComObject<IShellItem>(shellItem);
            }

            return null;
        }

        private static ComObject<IShellLibrary> LoadLibraryFromItem(IShellItem shellItem)
        {
            Guard.ArgumentIsNotNull(shellItem, null, nameof(shellItem));

            IShellLibrary shellLibrary = (IShellLibrary)new ShellLibrary();
            int result = shellLibrary.LoadLibraryFromItem(shellItem, 0);
            if (HResult.IsSucceeded(result))
            {
                return new ComObject<IShellLibrary>(shellLibrary);
            }

            return null;
        }

        private static string GetFirstLibraryFolderPath(IShellLibrary library)
        {
            Guard.ArgumentIsNotNull(library, null, nameof(library));

            // ForceFileSystem keeps only file-system folders, so asking for a FileSysPath display
            // name below can succeed.
            int result = library.GetFolders(LibraryFolderFilter.ForceFileSystem, new Guid("b63ea76d-1f85-456f-a19c-48159efa858b"), out IShellItemArray shellItemArray);
            if (HResult.IsFailed(result))
            {
                return null;
            }

            // Wrapped before any check so the array is disposed on every early return.
            using (var comShellItemArray = new ComObject<IShellItemArray>(shellItemArray))
            {
                result = shellItemArray.GetCount(out int count);
                // An empty library gives null here, which GetPath turns into an empty string.
                if (HResult.IsFailed(result) || (count <= 0))
                {
                    return null;
                }

                IShellItem shellItem = null;
                // Only the first folder is used; any further folders are ignored.
                result = shellItemArray.GetItemAt(0, ref shellItem);
                if (HResult.IsFailed(result))
                {
                    return null;
                }

                using (var comShellItem = new ComObject<IShellItem>(shellItem))
                {
                    string displayName = null;
                    result = shellItem.GetDisplayName(SiGetDisplayName.FileSysPath, ref displayName);
                    if (HResult.IsSucceeded(result))
                    {
                        return displayName;
                    }
                }

                return null;
            }
        }
    }
}
