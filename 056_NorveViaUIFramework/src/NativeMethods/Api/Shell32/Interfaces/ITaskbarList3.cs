using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

/// <summary>
/// ITaskbarList3: the taskbar button's progress bar (Windows 7 and later). COM interop does not
/// inherit vtables, so the methods of ITaskbarList and ITaskbarList2 are listed first, in order.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
public interface ITaskbarList3
{
    void HrInit();

    void AddTab(IntPtr hwnd);

    void DeleteTab(IntPtr hwnd);

    void ActivateTab(IntPtr hwnd);

    void SetActiveAlt(IntPtr hwnd);

    void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fullscreen);

    void SetProgressValue(IntPtr hwnd, ulong completed, ulong total);

    void SetProgressState(IntPtr hwnd, TaskbarProgressStateFlags state);
}
