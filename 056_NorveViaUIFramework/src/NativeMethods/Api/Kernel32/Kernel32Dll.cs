using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Framework.NativeMethods.Api.Kernel32;

/// <summary>
/// Functions of kernel32.dll.
/// </summary>
public static class Kernel32Dll
{
    private const string DllName = "kernel32.dll";

    /// <summary>
    /// Turns off file system redirection for the calling thread of a 32-bit process on 64-bit
    /// Windows; <paramref name="oldValue"/> receives what Wow64RevertWow64FsRedirection needs.
    /// </summary>
    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool Wow64DisableWow64FsRedirection(ref IntPtr oldValue);

    /// <summary>
    /// Restores the file system redirection that Wow64DisableWow64FsRedirection turned off.
    /// </summary>
    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool Wow64RevertWow64FsRedirection(IntPtr oldValue);
}
