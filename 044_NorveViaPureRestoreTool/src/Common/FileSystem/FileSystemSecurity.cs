/*
 * Decides whether a file is open elsewhere in three stages. First it reads the file's attributes.
 * Next, on volumes that keep persistent ACLs, it checks under an impersonation token that the
 * current user may write the file. Finally it tries to open the file for writing while allowing
 * only readers. A failure at any stage goes to a caller-supplied handler with a Win32 error code,
 * and the check returns false, so false means either not in use or not determinable. Read-only
 * files are made writable for the open attempt and marked read-only again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using NorveVia.Pure.RestoreTool.Common.Collections;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Interop;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.NativeMethods.Api.Advapi32;
using NorveVia.UI.Framework.NativeMethods.Api.Advapi32.Structs;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Extensions.Security;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Pure.RestoreTool.Common.FileSystem
{
    using Environment = System.Environment;

    public static class FileSystemSecurity
    {
        private const string SystemVolumeInformationDirectoryName = "System Volume Information";
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(Log.TraceComponents.FileSystemSecurity);
        /// <summary>
        /// Built once when the class is first used and holds normalized paths compared ordinally,
        /// which is case-sensitive.
        /// </summary>
        private static readonly HashSet<string> SystemDirectories = GetSystemDirectories();
        private static readonly ITreeToEnumerableConverter TreeToEnumerableConverter = new PreOrderTraversalBasedTreeToEnumerableConverter();

        /// <summary>
        /// The default handler traces the path and the error code as eight hex digits.
        /// </summary>
        public static bool IsFileInUse(string filePath)
            => IsFileInUse(filePath, (p, errorCode) =>
            {
                Tracer.TraceError($"File in use check failed for \"{p}\" (win32ErrorCode: {errorCode:X8})");
            });

        public static bool IsFileInUse(string filePath, AccessToPathErrorHandler accessToPathErrorHandler)
        {
            // The handler always receives the caller's path as given, not the normalized one.
            Guard.ArgumentIsNotNullOrEmpty(filePath, "filePath must not be null or empty");
            var normalizedPath = LongPath.Normalize(filePath);

            FileAttributeFlags fileAttributes = default;
            // A nonzero code means the attributes could not be read, and no further checks run.
            int exceptionErrorCode = LongPathFile.TryGetFileAttributes(normalizedPath, out fileAttributes);
            if (exceptionErrorCode != 0)
            {
                accessToPathErrorHandler(filePath, exceptionErrorCode);
                return false;
            }

            // On ACL volumes, a failed impersonation and a denied FILE_WRITE_DATA are both
            // reported as ERROR_ACCESS_DENIED. Volumes without persistent ACLs, such as FAT, skip
            // this step.
            if (IsAclSupported(filePath) && (!TryExecuteFuncInImpersonatedContext(
                    identityTokenHandle => CheckFileSystemEntrySecurity(normalizedPath, identityTokenHandle, AccessMaskFlags.FILE_WRITE_DATA),
                    out bool isEnoughPrivileges) || !isEnoughPrivileges))
            {
                accessToPathErrorHandler(filePath, (int)Win32ErrorCode.ERROR_ACCESS_DENIED);
                return false;
            }

            // The file is opened only at this point. Directories come back as not in use.
            var win32ErrorCode = TryCheckIsInUse(normalizedPath, fileAttributes, out bool isInUse);
            if (win32ErrorCode != 0)
            {
                accessToPathErrorHandler(filePath, win32ErrorCode);
                return false;
            }

            return isInUse;
        }

        /// <summary>
        /// Runs func while impersonating a duplicate of the current token and passes func the
        /// duplicate's raw handle, since AccessCheck requires an impersonation token. Returns false
        /// without calling func if the identity is null or duplication fails, and result then stays
        /// default.
        /// </summary>
        private static bool TryExecuteFuncInImpersonatedContext<T>(Func<IntPtr, T> func, out T result)
        {
            result = default;

            Tracer.TraceInformation("TryExecuteFuncInImpersonatedContext is called. Getting WindowsIdentity.");
            // Query and Duplicate are the rights DuplicateToken needs on the source token.
            using var currentWindowsIdentity = WindowsIdentity.GetCurrent(TokenAccessLevels.Query | TokenAccessLevels.Duplicate);

            Tracer.TraceInformation($"CurrentWindowsIdentity: Name - {currentWindowsIdentity?.Name}, Token - {currentWindowsIdentity?.Token}");

            if (currentWindowsIdentity == null)
            {
                Tracer.TraceWarning("CurrentWindowsIdentity is NULL!");
                return false;
            }

            IntPtr identityTokenHandle = IntPtr.Zero;
            WindowsIdentity? impersonationWindowsIdentity = null;
            try
            {
                if (!Advapi32Dll.DuplicateToken(currentWindowsIdentity.Token, TokenImpersonationLevel.Impersonation, out var impersonationToken))
                {
                    int lastError = Marshal.GetLastWin32Error();
                    Tracer.TraceWarning($"The last Win32 Error after call AdvApi32Dll.DuplicateToken was: {lastError}");
                    return false;
                }

                // The out value is an integer and is turned into a handle here. From this point
                // the finally block owns and closes it.
                identityTokenHandle = new IntPtr(impersonationToken);
                impersonationWindowsIdentity = new WindowsIdentity(identityTokenHandle);

                // func runs under the impersonated identity, and its return value becomes result.
                result = WindowsIdentity.RunImpersonated(impersonationWindowsIdentity.AccessToken, () => func(identityTokenHandle));

                // Keeps the source identity, whose token was duplicated, alive until the
                // impersonated call has finished.
                GC.KeepAlive(currentWindowsIdentity);
                return true;
            }
            finally
            {
                // Runs on every exit once duplication has been tried, including when func throws,
                // and releases the raw handle and the identity built from it.
                if (identityTokenHandle != IntPtr.Zero)
                {
                    Kernel32Dll.CloseHandle(identityTokenHandle);
                }

                impersonationWindowsIdentity?.Dispose();
            }
        }

        /// <summary>
        /// Returns 0 and sets isInUse when the open fails with a sharing violation. Any other open
        /// failure returns its Win32 code with isInUse left false.
        /// </summary>
        private static int TryCheckIsInUse(string normalizedPath, FileAttributeFlags fileAttributes, out bool isInUse)
        {
            isInUse = false;

            if (fileAttributes.HasFlag(FileAttributeFlags.FILE_ATTRIBUTE_DIRECTORY))
                return 0;

            int win32ErrorCode = 0;
            // A GENERIC_WRITE open fails on a read-only file, so the flag is cleared first. If
            // clearing fails, its code is returned and no open is attempted.
            bool isReadOnly = fileAttributes.HasFlag(FileAttributeFlags.FILE_ATTRIBUTE_READONLY);
            if (isReadOnly)
                win32ErrorCode = TrySetReadOnlyAttribute(normalizedPath, fileAttributes, false);

            if (win32ErrorCode == 0)
            {
                // The open fails with a sharing violation if an existing handle conflicts with
                // this access or share mode. The handle is disposed at the end of this block,
                // before the attribute is restored.
                using var fileHandle = Kernel32Dll.CreateFile(
                    normalizedPath,
                    AccessMaskFlags.GENERIC_WRITE,
                    FileShare.Read,
                    IntPtr.Zero,
                    FileMode.Open,
                    0,
                    IntPtr.Zero
                );

                if (fileHandle.IsInvalid)
                {
                    int lastWin32Error = Marshal.GetLastWin32Error();
                    if (lastWin32Error == (int)Win32ErrorCode.ERROR_SHARING_VIOLATION)
                    {
                        isInUse = true;
                    }
                    else
                    {
                        win32ErrorCode = lastWin32Error;
                    }
                }
            }

            // Restores the read-only flag even when the open failed, and ignores any error from
            // the restore.
            if (isReadOnly)
                TrySetReadOnlyAttribute(normalizedPath, fileAttributes, true);

            return win32ErrorCode;
        }

        private static int TrySetReadOnlyAttribute(string normalizedPath, FileAttributeFlags fileAttributes, bool value)
        {
            // XOR clears the flag here only because the method is called this way when the flag is
            // set. For example, READONLY|ARCHIVE (0x21) becomes ARCHIVE (0x20).
            var newFileAttributes = value
                ? fileAttributes | FileAttributeFlags.FILE_ATTRIBUTE_READONLY
                : fileAttributes ^ FileAttributeFlags.FILE_ATTRIBUTE_READONLY;

            return LongPathFile.TrySetFileAttributes(normalizedPath, newFileAttributes);
        }

        /// <summary>
        /// Resolves the volume root that holds path and reports whether its file system keeps
        /// persistent ACLs. Any API failure counts as unsupported, which skips the permission
        /// check.
        /// </summary>
        private static bool IsAclSupported(string path)
        {
            var volume = new StringBuilder(255);
            uint serialNumber = default, maxComponentLength = default;
            FileSystemFlags fileSystemFlags = default;
            if (!Kernel32Dll.GetVolumePathName(path, volume, 255))
                return false;

            if (!Kernel32Dll.GetVolumeInformation(volume.ToString(), null, 0, ref serialNumber, ref maxComponentLength, ref fileSystemFlags, null, 0))
                return false;

            return fileSystemFlags.HasFlag(FileSystemFlags.FILE_PERSISTENT_ACLS);
        }

        /// <summary>
        /// Asks Windows whether the token would be granted desiredAccess to the file, judged by the
        /// file's owner, group and DACL.
        /// </summary>
        private static bool CheckFileSystemEntrySecurity(string normalizedPath, IntPtr identityTokenHandle, AccessMaskFlags desiredAccess)
        {
            var genericMapping = GenericMapping.Create();
            // Maps generic bits in desiredAccess to specific file rights so they can be compared
            // with grantedAccess.
            Advapi32Dll.MapGenericMask(ref desiredAccess, ref genericMapping);

            var securityInfo = SecurityInformation.Owner | SecurityInformation.Group | SecurityInformation.Dacl;

            // First call Advapi32Dll.GetFileSecurity() to obtain buffer size.
            Advapi32Dll.GetFileSecurity(normalizedPath, (uint)securityInfo, null, 0, out uint requiredBytes);
            // A zero size means the sizing call failed, so the check reports not enough
            // privileges.
            if (requiredBytes == 0)
            {
                Tracer.TraceInformation($"AdvApi32Dll.GetFileSecurity error: {Marshal.GetLastWin32Error():X}, path {normalizedPath}");
                return false;
            }

            // Get the security infotmation.
            var buffer = new byte[requiredBytes];
            // This second call fills the buffer, and its result is not checked.
            Advapi32Dll.GetFileSecurity(normalizedPath, (uint)securityInfo, buffer, requiredBytes, out _);

            var privilegeSet = new PrivilegeSet();
            int privilegeSetLength = Marshal.SizeOf(privilegeSet);
            AccessMaskFlags grantedAccess = default;
            bool generateOnClose = default;
            // A failed AccessCheck call also counts as not enough privileges.
            if (!Advapi32Dll.AccessCheck(buffer, identityTokenHandle, TokenAccessLevels.MaximumAllowed, ref genericMapping, ref privilegeSet, ref privilegeSetLength, ref grantedAccess, ref generateOnClose))
                return false;

            // Both generateOnClose and every requested bit in grantedAccess must hold. For
            // example, if FILE_WRITE_DATA is desired and the granted rights lack it, the result is
            // false.
            bool isEnoughPrivileges = generateOnClose && (grantedAccess & desiredAccess) == desiredAccess;
            return isEnoughPrivileges;
        }

        /// <summary>
        /// Collects normalized paths of the system, Windows, fonts, resources, program files and
        /// user profile folders. Folders that resolve to null or empty are skipped, and duplicates
        /// collapse in the set.
        /// </summary>
        static HashSet<string> GetSystemDirectories()
        {
            var result = new HashSet<string>(StringComparer.Ordinal);

            AddNormalizedPathToCollectionIfNotEmpty(Environment.SystemDirectory, result);
            AddNormalizedPathToCollectionIfNotEmpty(LongPath.Combine(Environment.SystemDirectory, "PCHEALTH"), result);
            AddNormalizedPathToCollectionIfNotEmpty(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), result);
            AddNormalizedPathToCollectionIfNotEmpty(Environment.GetFolderPath(Environment.SpecialFolder.Resources), result);
            AddNormalizedPathToCollectionIfNotEmpty(Environment.GetFolderPath(Environment.SpecialFolder.Windows), result);
            AddNormalizedPathToCollectionIfNotEmpty(Environment.GetFolderPath(Environment.SpecialFolder.System), result);
            AddNormalizedPathToCollectionIfNotEmpty(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86), result);
            AddNormalizedPathToCollectionIfNotEmpty(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), result);
            AddNormalizedPathToCollectionIfNotEmpty(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), result);
            AddNormalizedPathToCollectionIfNotEmpty(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), result);
            // Both the registry value and the ProgramW6432 variable are tried, and either may be
            // missing.
            AddNormalizedPathToCollectionIfNotEmpty(GetProgramFilesX64Path(), result);
            AddNormalizedPathToCollectionIfNotEmpty(Environment.GetEnvironmentVariable("ProgramW6432", EnvironmentVariableTarget.Process), result);

            return result;
        }

        /// <summary>
        /// Returns null on a 32-bit OS, or when the key or value is missing or cannot be read.
        /// </summary>
        private static string GetProgramFilesX64Path()
        {
            if (!Environment.Is64BitOperatingSystem)
            {
                return null;
            }

            try
            {
                // Registry64 makes even a 32-bit process read the 64-bit view of the registry.
                using (var hklm = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64))
                using (var key = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion"))
                {
                    return key?.GetValue("ProgramFilesDir") as string;
                }
            }
            catch (SecurityException ex)
            {
                // Access failures are traced and treated as a missing path.
                ex.TraceExceptionSuppressed();
                return null;
            }
            catch (UnauthorizedAccessException ex)
            {
                ex.TraceExceptionSuppressed();
                return null;
            }
        }

        private static void AddNormalizedPathToCollectionIfNotEmpty(string path, ICollection<string> collection)
        {
            if (string.IsNullOrEmpty(path))
                return;

            // Paths are normalized before adding so that they match the set's ordinal comparison.
            collection.Add(LongPath.Normalize(path));
        }
    }
}
