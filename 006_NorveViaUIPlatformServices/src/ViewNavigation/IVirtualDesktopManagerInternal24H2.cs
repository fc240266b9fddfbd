using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// Internal shell desktop manager of Windows 11 24H2 under the 23H2 interface id, with one more slot after SwitchDesktop.
/// Placeholders keep the vtable slots before the members called here.
/// </summary>
[ComImport]
[Guid("53F5CA0B-158F-4124-900C-057158060B27")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVirtualDesktopManagerInternal24H2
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
    void notimpl9();
    IVirtualDesktop FindDesktop(ref Guid desktopId);
}

} // NorveVia.UI.Platform.Services.ViewNavigation
