using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// The virtual desktop as the Windows 11 21H2 shell hands it out (IVirtualDesktopManagerInternal22000/22449).
/// Placeholders keep the vtable slots before the members called here.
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
