using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// The shell's internal virtual desktop manager, Windows 11 from build 22449 under the same interface id
/// as <see cref="IVirtualDesktopManagerInternal22000"/>: one more method after GetCurrentDesktop moves
/// the later slots by one. Methods stand in the order of the native interface; the ones nothing calls
/// only keep their vtable slots.
/// </summary>
[ComImport]
[Guid("B2F925B9-5A0F-4D2E-9F4D-2B1507593C10")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVirtualDesktopManagerInternal22449
{
    void notimpl1();
    void notimpl2();
    void notimpl3();
    IVirtualDesktop3 GetCurrentDesktop(IntPtr monitor);
    void notimpl5();
    void notimpl6();
    void notimpl7();
    void SwitchDesktop(IntPtr monitor, IVirtualDesktop3 desktop);
    void notimpl9();
    void notimpl10();
    void notimpl11();
    IVirtualDesktop3 FindDesktop([In, MarshalAs(UnmanagedType.LPStruct)] Guid desktopId);
}

} // NorveVia.UI.Platform.Services.ViewNavigation
