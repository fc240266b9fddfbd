using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

/// <summary>
/// IShellFolder: a folder of the shell namespace; item ids (pidls) are relative to it.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("000214E6-0000-0000-C000-000000000046")]
public interface IShellFolder
{
    [PreserveSig]
    int ParseDisplayName(IntPtr hwnd, IntPtr bindContext, [MarshalAs(UnmanagedType.LPWStr)] string displayName, out uint eaten, out IntPtr pidl, ref uint attributes);

    [PreserveSig]
    int EnumObjects(IntPtr hwnd, ShContentFolderFlags flags, [MarshalAs(UnmanagedType.Interface)] out IEnumIDList enumIdList);

    [PreserveSig]
    int BindToObject(IntPtr pidl, IntPtr bindContext, ref Guid riid, [MarshalAs(UnmanagedType.Interface)] ref IShellFolder shellFolder);

    [PreserveSig]
    int BindToStorage(IntPtr pidl, IntPtr bindContext, ref Guid riid, out IntPtr storage);

    [PreserveSig]
    int CompareIDs(IntPtr lParam, IntPtr pidl1, IntPtr pidl2);
}
