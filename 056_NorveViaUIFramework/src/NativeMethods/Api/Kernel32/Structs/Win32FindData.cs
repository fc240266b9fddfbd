using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

namespace NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Structs;

/// <summary>
/// WIN32_FIND_DATA, filled by FindFirstFile.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct Win32FindData
{
    public FileAttributeFlags FileAttributes;
    public FILETIME CreationTime;
    public FILETIME LastAccessTime;
    public FILETIME LastWriteTime;
    public uint FileSizeHigh;
    public uint FileSizeLow;
    public uint Reserved0;
    public uint Reserved1;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
    public string FileName;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
    public string AlternateFileName;
}
