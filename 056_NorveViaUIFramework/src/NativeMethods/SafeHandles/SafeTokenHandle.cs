using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.UI.Framework.NativeMethods.SafeHandles;

/// <summary>
/// An access token handle (as LogonUser or OpenProcessToken give it), closed with CloseHandle.
/// </summary>
public sealed class SafeTokenHandle : SafeHandleZeroOrMinusOneIsInvalid
{
    public SafeTokenHandle()
        : base(true)
    {
    }

    protected override bool ReleaseHandle() => CloseHandle(handle);

    [DllImport("kernel32.dll", SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool CloseHandle(IntPtr handle);
}
