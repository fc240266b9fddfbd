using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

/// <summary>
/// The documented Windows virtual desktop API (shobjidl_core.h), created from
/// <see cref="VirtualDesktopManagerGuids.CLSID_VirtualDesktopManager"/>. Methods stand in the order
/// of the native interface.
/// </summary>
[ComImport]
[Guid("A5CD92FF-29BE-454C-8D04-D82879FB3F1B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVirtualDesktopManager
{
    [return: MarshalAs(UnmanagedType.Bool)]
    bool IsWindowOnCurrentVirtualDesktop(IntPtr topLevelWindow);

    Guid GetWindowDesktopId(IntPtr topLevelWindow);

    void MoveWindowToDesktop(IntPtr topLevelWindow, ref Guid desktopId);
}

} // NorveVia.UI.Platform.Services.ViewNavigation
