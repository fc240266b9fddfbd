using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// Internal shell desktop manager of Windows 10 RS1 - RS5 (VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal1).
/// Placeholders keep the vtable slots before the members called here.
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
    void notimpl4();
    void notimpl5();
    void SwitchDesktop(IVirtualDesktop desktop);
    void notimpl6();
    void notimpl7();
    IVirtualDesktop FindDesktop(ref Guid desktopId);
}

} // NorveVia.UI.Platform.Services.ViewNavigation
