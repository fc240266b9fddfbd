using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Structs;
using NorveVia.UI.Framework.NativeMethods.SafeHandles;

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

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    public static extern SafeFileHandle CreateFile(string fileName, AccessMaskFlags desiredAccess, FileShare shareMode, IntPtr securityAttributes, FileMode creationDisposition, CreateFileFlags flagsAndAttributes, IntPtr templateFile);

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool DeleteFile(string fileName);

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool MoveFile(string existingFileName, string newFileName);

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool CopyFile(string existingFileName, string newFileName, [MarshalAs(UnmanagedType.Bool)] bool failIfExists);

    /// <summary>
    /// The attributes, or -1 (INVALID_FILE_ATTRIBUTES) on failure.
    /// </summary>
    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    public static extern int GetFileAttributes(string fileName);

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool SetFileAttributes(string fileName, FileAttributeFlags attributes);

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    public static extern SafeFindHandle FindFirstFile(string fileName, ref Win32FindData findData);

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool GetVolumePathName(string fileName, StringBuilder volumePathName, uint bufferLength);

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize, ref uint volumeSerialNumber, ref uint maximumComponentLength, ref FileSystemFlags fileSystemFlags, StringBuilder fileSystemNameBuffer, int fileSystemNameSize);

    [DllImport(DllName, SetLastError = true)]
    public static extern SafeProcessHandle OpenProcess(ProcessAccessFlags desiredAccess, [MarshalAs(UnmanagedType.Bool)] bool inheritHandle, int processId);

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    public static extern SafeWaitHandle OpenMutex(int desiredAccess, [MarshalAs(UnmanagedType.Bool)] bool inheritHandle, string name);

    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool CloseHandle(IntPtr handle);

    [DllImport(DllName)]
    public static extern int GetUserGeoID(SysGeoClass geoClass);

    [DllImport(DllName)]
    public static extern int GetUserDefaultLCID();

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    public static extern int GetGeoInfo(int location, SysGeoType geoType, StringBuilder geoData, int geoDataLength, int languageId);

    /// <summary>
    /// Functions that only some Windows versions have: on 32-bit Windows the WOW64 ones do nothing.
    /// </summary>
    public static class OsSpecific
    {
        /// <summary>
        /// Turns file system redirection on or off for the calling thread of a 32-bit process on
        /// 64-bit Windows; false where the system has no WOW64 or the call fails.
        /// </summary>
        public static bool EnableWow64FSRedirection(bool enable) =>
            Environment.Is64BitOperatingSystem && Wow64EnableWow64FsRedirection(enable);

        [DllImport(DllName, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool Wow64EnableWow64FsRedirection([MarshalAs(UnmanagedType.U1)] bool enable);
    }
}
