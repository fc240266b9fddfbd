using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

/// <summary>
/// SHFILEINFO, filled by SHGetFileInfo.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct ShFileInfo
{
    public static readonly uint ShFileInfoSize = (uint)Marshal.SizeOf<ShFileInfo>();

    public IntPtr IconHandle;
    public int IconIndex;
    public ShGetAttributesOfFlags Attributes;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
    public string DisplayName;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string TypeName;
}
