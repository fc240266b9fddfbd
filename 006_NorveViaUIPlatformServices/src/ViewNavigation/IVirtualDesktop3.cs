using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// The desktop object of the Windows 11 21H2 shell (builds 22000 to 22449 and later ones that take
/// <see cref="VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal3"/>). Methods stand in the
/// order of the native interface; the first one only keeps its vtable slot.
/// </summary>
[ComImport]
[Guid("536D3495-B208-4CC9-AE26-DE8111275BF8")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVirtualDesktop3
{
    void notimpl1();
    Guid GetId();
}

} // NorveVia.UI.Platform.Services.ViewNavigation
