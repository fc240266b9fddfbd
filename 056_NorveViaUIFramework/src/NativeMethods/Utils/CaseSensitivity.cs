using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.UI.Framework.FileSystem;

/// <summary>
/// The per-directory case sensitivity of NTFS: whether the names inside a directory that differ
/// only in case name different entries.
/// </summary>
public static class CaseSensitivity
{
    private const int FileCaseSensitiveInformation = 71;
    private const uint FILE_CS_FLAG_CASE_SENSITIVE_DIR = 0x1;
    private const uint FILE_WRITE_ATTRIBUTES = 0x100;
    private const uint FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;

    /// <summary>
    /// True when the directory is case-sensitive: one of its entries is not found under its name
    /// with the case of its letters swapped. A directory without such an entry, or one that can't
    /// be read, gives false.
    /// </summary>
    public static bool GetFlag(string path)
    {
        try
        {
            var entry = Directory.EnumerateFileSystemEntries(path)
                .Select(Path.GetFileName)
                .FirstOrDefault(name => name.Any(char.IsLetter) && name.ToUpperInvariant() != name.ToLowerInvariant());
            if (entry == null)
            {
                return false;
            }

            var swapped = new string(entry.Select(c => char.IsUpper(c) ? char.ToLowerInvariant(c) : char.ToUpperInvariant(c)).ToArray());
            var swappedPath = Path.Combine(path, swapped);
            return !File.Exists(swappedPath) && !Directory.Exists(swappedPath);
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            return false;
        }
    }

    /// <summary>
    /// Makes the (empty) directory case-sensitive or not; false when the system refuses.
    /// </summary>
    public static bool SetFlag(string path, bool caseSensitive)
    {
        using var handle = CreateFile(path, FILE_WRITE_ATTRIBUTES, FileShare.ReadWrite | FileShare.Delete, IntPtr.Zero, FileMode.Open, FILE_FLAG_BACKUP_SEMANTICS, IntPtr.Zero);
        if (handle.IsInvalid)
        {
            return false;
        }

        var flags = caseSensitive ? FILE_CS_FLAG_CASE_SENSITIVE_DIR : 0;
        return NtSetInformationFile(handle, out _, ref flags, sizeof(uint), FileCaseSensitiveInformation) == 0;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct IoStatusBlock
    {
        public IntPtr Status;
        public IntPtr Information;
    }

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern SafeFileHandle CreateFile(string fileName, uint desiredAccess, FileShare shareMode, IntPtr securityAttributes, FileMode creationDisposition, uint flagsAndAttributes, IntPtr templateFile);

    [DllImport("ntdll.dll")]
    private static extern int NtSetInformationFile(SafeFileHandle fileHandle, out IoStatusBlock ioStatusBlock, ref uint fileInformation, uint length, int fileInformationClass);
}
