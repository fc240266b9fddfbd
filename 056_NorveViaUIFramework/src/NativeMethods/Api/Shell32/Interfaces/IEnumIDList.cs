using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

/// <summary>
/// IEnumIDList: enumerates the item ids of a shell folder.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("000214F2-0000-0000-C000-000000000046")]
public interface IEnumIDList
{
    [PreserveSig]
    int Next(int celt, out IntPtr rgelt, out int celtFetched);
}
