/*
 * COM import of an IUnknown-based object array. GetCount gives the size, and GetAt returns the
 * element at an index as the interface named by iid.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

[ComImport]
[Guid("92CA9DCD-5622-4bba-A805-5E9F541BD8C9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IObjectArray
{
    void GetCount(out int count);
    void GetAt(int index, ref Guid iid, [MarshalAs(UnmanagedType.Interface)] out object obj);
}

} // NorveVia.UI.Platform.Services.ViewNavigation
