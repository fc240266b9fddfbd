using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// Internal shell desktop manager of Windows 10 19H1 and later (VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal2).
/// Placeholders keep the vtable slots before the members called here.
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
    void notimpl4();
    void notimpl5();
    void SwitchDesktop(IVirtualDesktop desktop);
    void notimpl6();
    void notimpl7();
    IVirtualDesktop FindDesktop(ref Guid desktopId);
}

} // NorveVia.UI.Platform.Services.ViewNavigation
