using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

/// <summary>
/// SHFILEOPSTRUCT for SHFileOperation; pFrom and pTo are lists of paths, each ended by a NUL, the
/// list ended by a second NUL.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct ShFileOpStruct
{
    public IntPtr hwnd;
    public ShFileOperationType wFunc;
    public IntPtr pFrom;
    public IntPtr pTo;
    public ShFileOperationFlags fFlags;
    public int fAnyOperationsAborted;
    public IntPtr hNameMappings;
    public string lpszProgressTitle;
}
