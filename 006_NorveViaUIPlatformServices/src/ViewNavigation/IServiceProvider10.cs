/*
 * IUnknown-based COM service lookup: QueryService takes a service id and an interface id by
 * reference and returns the object as IUnknown.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

[ComImport]
[Guid("6D5140C1-7436-11CE-8034-00AA006009FA")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IServiceProvider10
{
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object QueryService(ref Guid service, ref Guid riid);
}

} // NorveVia.UI.Platform.Services.ViewNavigation
