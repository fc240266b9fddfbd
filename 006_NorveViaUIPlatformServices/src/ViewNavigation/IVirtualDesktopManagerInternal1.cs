using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// The shell's internal virtual desktop manager, Windows 10 RS1 - RS5
/// (<see cref="VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal1"/>). Methods stand in the
/// order of the native interface; the ones nothing calls only keep their vtable slots.
/// </summary>
[ComImport]
[Guid("AF8DA486-95BB-4460-B3B7-6E7A6B2962B5")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVirtualDesktopManagerInternal1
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
    IVirtualDesktop FindDesktop(ref Guid desktopId);
}

} // NorveVia.UI.Platform.Services.ViewNavigation
