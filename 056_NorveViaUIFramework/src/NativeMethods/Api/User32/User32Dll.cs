using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.User32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.User32.Structs;
using NorveVia.UI.Framework.NativeMethods.Common;

namespace NorveVia.UI.Framework.NativeMethods.Api.User32;

/// <summary>
/// Functions of user32.dll.
/// </summary>
public static class User32Dll
{
    private const string DllName = "user32.dll";

    [DllImport(DllName, SetLastError = true)]
    public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool GetWindowRect(IntPtr hWnd, ref NativeRectangle rect);

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    public static extern IntPtr FindWindowEx(IntPtr hWndParent, IntPtr hWndChildAfter, string className, string windowName);

    [DllImport(DllName)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool SetForegroundWindow(IntPtr hWnd);

    [DllImport(DllName)]
    public static extern int GetSystemMetrics(SystemMetric index);

    [DllImport(DllName)]
    public static extern int GetMessageTime();

    [DllImport(DllName)]
    public static extern KeyStateFlags GetKeyState(VirtualKey key);

    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifierFlags modifiers, VirtualKey key);

    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

    [DllImport(DllName, EntryPoint = "mouse_event")]
    public static extern void MouseEvent(MouseInputFlags flags, int dx, int dy, uint data, UIntPtr extraInfo);

    [DllImport(DllName)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool IsWindowArranged(IntPtr hWnd);

    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool GetPointerType(uint pointerId, ref PointerInputType pointerType);

    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool GetCurrentInputMessageSource(ref InputMessageSource inputMessageSource);

    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool DestroyIcon(IntPtr hIcon);

    /// <summary>
    /// Lets the window get precision touchpad input (RegisterTouchpadCapableWindow, Windows 11).
    /// </summary>
    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool RegisterTouchpadCapableWindow(IntPtr hWnd, [MarshalAs(UnmanagedType.Bool)] bool isCapable);
}
