using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// Internal shell desktop manager of Windows 11 22H2 (VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal22H2).
/// Placeholders keep the vtable slots before the members called here.
/// </summary>
[ComImport]
[Guid("A3175F2D-239C-4BD2-8AA0-EEBA8B0B138E")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVirtualDesktopManagerInternal22H2
{
    void notimpl1();
    void notimpl2();
    void notimpl3();
    IVirtualDesktop GetCurrentDesktop();
    void notimpl4();
    void notimpl5();
    void SwitchDesktop(IVirtualDesktop desktop);
    void notimpl6();
    void notimpl7();
    void notimpl8();
    IVirtualDesktop FindDesktop(ref Guid desktopId);
}

} // NorveVia.UI.Platform.Services.ViewNavigation
