using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// Internal shell desktop manager of Windows 11 builds 22449 and later under the same interface id as IVirtualDesktopManagerInternal22000, with one more slot after GetCurrentDesktop.
/// Placeholders keep the vtable slots before the members called here.
/// </summary>
[ComImport]
[Guid("B2F925B9-5A0F-4D2E-9F4D-2B1507593C10")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVirtualDesktopManagerInternal22449
{
    void notimpl1();
    void notimpl2();
    void notimpl3();
    IVirtualDesktop3 GetCurrentDesktop(IntPtr hWndOrMon);
    void notimpl4();
    void notimpl5();
    void notimpl6();
    void SwitchDesktop(IntPtr hWndOrMon, IVirtualDesktop3 desktop);
    void notimpl7();
    void notimpl8();
    void notimpl9();
    IVirtualDesktop3 FindDesktop(ref Guid desktopId);
}

} // NorveVia.UI.Platform.Services.ViewNavigation
