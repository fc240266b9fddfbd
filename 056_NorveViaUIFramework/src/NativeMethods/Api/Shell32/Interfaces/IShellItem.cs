using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

/// <summary>
/// IShellItem: one item of the shell namespace.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("43826d1e-e718-42ee-bc55-a1e261c37bfe")]
public interface IShellItem
{
    [PreserveSig]
    int BindToHandler(IntPtr bindContext, ref Guid handlerId, ref Guid riid, out IntPtr handler);

    [PreserveSig]
    int GetParent([MarshalAs(UnmanagedType.Interface)] out IShellItem parent);

    [PreserveSig]
    int GetDisplayName(SiGetDisplayName nameType, [MarshalAs(UnmanagedType.LPWStr)] ref string name);
}
