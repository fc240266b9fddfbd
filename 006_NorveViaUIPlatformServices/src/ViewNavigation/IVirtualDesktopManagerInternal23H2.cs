using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// The shell's internal virtual desktop manager, Windows 11 23H2
/// (<see cref="VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal23H2"/>). Methods stand in
/// the order of the native interface; the ones nothing calls only keep their vtable slots.
/// </summary>
[ComImport]
[Guid("53F5CA0B-158F-4124-900C-057158060B27")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVirtualDesktopManagerInternal23H2
{
    void notimpl1();
    void notimpl2();
    void notimpl3();
    IVirtualDesktop GetCurrentDesktop();
    void notimpl5();
    void notimpl6();
    void SwitchDesktop(IVirtualDesktop desktop);
    void notimpl8();
    void notimpl9();
    void notimpl10();
    IVirtualDesktop FindDesktop([In, MarshalAs(UnmanagedType.LPStruct)] Guid desktopId);
}

} // NorveVia.UI.Platform.Services.ViewNavigation
