using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// The shell's internal virtual desktop manager, Windows 10 19H1 and later Windows 10
/// (<see cref="VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal2"/>). Methods stand in the
/// order of the native interface; the ones nothing calls only keep their vtable slots.
/// </summary>
[ComImport]
[Guid("F31574D6-B682-4CDC-BD56-1827860ABEC6")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVirtualDesktopManagerInternal2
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
