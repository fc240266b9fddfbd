using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

/// <summary>
/// IShellItemArray: an array of shell items.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("b63ea76d-1f85-456f-a19c-48159efa858b")]
public interface IShellItemArray
{
    [PreserveSig]
    int BindToHandler(IntPtr bindContext, ref Guid handlerId, ref Guid riid, out IntPtr handler);

    [PreserveSig]
    int GetPropertyStore(int flags, ref Guid riid, out IntPtr store);

    [PreserveSig]
    int GetPropertyDescriptionList(IntPtr keyType, ref Guid riid, out IntPtr list);

    [PreserveSig]
    int GetAttributes(int attributeFlags, uint mask, out uint attributes);

    [PreserveSig]
    int GetCount(out int count);

    [PreserveSig]
    int GetItemAt(int index, [MarshalAs(UnmanagedType.Interface)] ref IShellItem item);
}
