using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

/// <summary>
/// IShellLibrary: a shell library and the folders it holds.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("11a66efa-382e-451a-9234-1e0e12ef3085")]
public interface IShellLibrary
{
    [PreserveSig]
    int LoadLibraryFromItem([MarshalAs(UnmanagedType.Interface)] IShellItem library, int storageMode);

    [PreserveSig]
    int LoadLibraryFromKnownFolder(ref Guid knownFolderId, int storageMode);

    [PreserveSig]
    int AddFolder([MarshalAs(UnmanagedType.Interface)] IShellItem location);

    [PreserveSig]
    int RemoveFolder([MarshalAs(UnmanagedType.Interface)] IShellItem location);

    [PreserveSig]
    int GetFolders(LibraryFolderFilter filter, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.Interface)] out IShellItemArray folders);
}
