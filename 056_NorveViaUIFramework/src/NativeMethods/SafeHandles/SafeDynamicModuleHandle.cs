using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.UI.Framework.NativeMethods.SafeHandles;

/// <summary>
/// A native library loaded at run time; disposing it unloads the library.
/// </summary>
public sealed class SafeDynamicModuleHandle : SafeHandleZeroOrMinusOneIsInvalid
{
    private SafeDynamicModuleHandle(IntPtr handle) : base(ownsHandle: true)
    {
        SetHandle(handle);
    }

    /// <summary>
    /// Loads the library from the system directory, or returns null when it cannot be loaded.
    /// </summary>
    private static SafeDynamicModuleHandle TryLoadSystemModule(string moduleName)
    {
        string path = OperatingSystem.IsWindows() ? Path.Combine(Environment.SystemDirectory, moduleName) : moduleName;
        return NativeLibrary.TryLoad(path, out var handle) ? new SafeDynamicModuleHandle(handle) : null;
    }

    /// <summary>
    /// Whether the system library exports the function, e.g. one that only newer Windows versions
    /// have.
    /// </summary>
    public static bool IsSystemProcAvailable(string moduleName, string procName)
    {
        using var module = TryLoadSystemModule(moduleName);
        return module != null && NativeLibrary.TryGetExport(module.handle, procName, out _);
    }

    protected override bool ReleaseHandle()
    {
        NativeLibrary.Free(handle);
        return true;
    }
}
