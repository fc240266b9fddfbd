using System;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32;

/// <summary>
/// Functions of shell32.dll.
/// </summary>
public static class Shell32Dll
{
    private const string DllName = "shell32.dll";

    [DllImport(DllName)]
    public static extern int SHGetDesktopFolder([MarshalAs(UnmanagedType.Interface)] out IShellFolder folder);

    [DllImport(DllName, CharSet = CharSet.Unicode)]
    public static extern IntPtr SHGetFileInfo(IntPtr pidl, FileAttributeFlags fileAttributes, ref ShFileInfo fileInfo, uint fileInfoSize, ShGetFileInfoFlags flags);

    [DllImport(DllName, CharSet = CharSet.Unicode)]
    public static extern IntPtr SHGetFileInfo(string path, FileAttributeFlags fileAttributes, ref ShFileInfo fileInfo, uint fileInfoSize, ShGetFileInfoFlags flags);

    [DllImport(DllName)]
    public static extern int SHGetKnownFolderIDList([MarshalAs(UnmanagedType.LPStruct)] Guid folderId, ShGetKnownFolderFlags flags, IntPtr token, out IntPtr pidl);

    [DllImport(DllName)]
    public static extern IntPtr ILCombine(IntPtr pidl1, IntPtr pidl2);

    [DllImport(DllName, CharSet = CharSet.Unicode, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool SHGetPathFromIDListEx(IntPtr pidl, StringBuilder path, int pathLength, int options);

    [DllImport(DllName)]
    public static extern int SHCreateItemFromIDList(IntPtr pidl, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.Interface)] out IShellItem shellItem);

    [DllImport(DllName, CharSet = CharSet.Unicode)]
    public static extern int SHFileOperation(ref ShFileOpStruct fileOperation);

    /// <summary>
    /// ExtractIconEx: the icons of a file's resources; a negative index names a resource id. The
    /// caller destroys the handles it gets.
    /// </summary>
    [DllImport(DllName, CharSet = CharSet.Unicode)]
    public static extern uint ExtractIconEx(string fileName, int iconIndex, IntPtr[] largeIcons, IntPtr[] smallIcons, uint icons);
}
