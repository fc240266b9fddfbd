using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;
using NorveVia.UI.Core.NativeMethods;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

namespace NorveVia.UI.Core.LongNameIO
{
    public static class LongPathFile
    {
        private static readonly char[] InvalidCharacters = Path.GetInvalidFileNameChars();
        /// <summary>
        /// Colon is kept out of this set so names like "file:stream" pass unless NotNtfsStreamName
        /// is requested.
        /// </summary>
        private static readonly char[] InvalidCharactersWithoutColon = Path.GetInvalidFileNameChars().Except(new[] { ':' }).ToArray();

        public static bool IsPathValid(string path, LongPathValidationFlags validationFlags = LongPathValidationFlags.None)
        {
            return LongPath.IsValid(path, validationFlags);
        }

        /// <summary>
        /// True only for an existing entry that is not a directory; missing paths and directories
        /// both give false.
        /// </summary>
        public static bool Exists(string path)
        {
            bool isDirectory;
            bool isContainer = FileSystemEntry.Exists(path, out isDirectory);

            return isContainer ? !isDirectory : false;
        }


        public static bool Exists(string path, out bool isCloud)
        {
            bool isDirectory;
            bool isContainer = FileSystemEntry.Exists(path, out isDirectory, out isCloud);

            return isContainer ? !isDirectory : false;
        }

        public static bool IsFileNameValid(string fileName, LongPathValidationFlags validationFlags = LongPathValidationFlags.None)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                return false;

            if (validationFlags.HasFlag(LongPathValidationFlags.IsNotDotOrDotDot) && (fileName == "." || fileName == ".."))
                return false;

            // With NotNtfsStreamName a colon makes the name invalid; otherwise it is allowed as an
            // alternate data stream separator.
            return validationFlags.HasFlag(LongPathValidationFlags.NotNtfsStreamName)
                ? !InvalidCharacters.Any(fileName.Contains)
                : !InvalidCharactersWithoutColon.Any(fileName.Contains);
        }

        public static void Delete(string path)
        {
            var normalizedPath = LongPath.Normalize(path);
            if (!Kernel32Dll.DeleteFile(normalizedPath))
            {
                throw Win32ErrorProcessing.GetExceptionFromLastWin32Error();
            }
        }

        /// <summary>
        /// The path is passed to CreateFile without normalizing. The single Read call assumes the
        /// whole file arrives at once, and files over 2 GB cannot fit in one array.
        /// </summary>
        public static byte[] ReadAllBytes(string path)
        {
            var safeFileHandle = GetFileHandle(path, FileMode.Open, FileAccess.Read, FileShare.Read, 0);
            using (var fileStream = new FileStream(safeFileHandle, FileAccess.Read))
            {
                var data = new byte[fileStream.Length];
                fileStream.Read(data, 0, data.Length);
                return data;
            }
        }

        public static string ReadAllText(string path)
        {
            // Reads as UTF-8; StreamReader still honours a byte order mark if one is present.
            Guard.ArgumentIsNotNullOrEmpty(path, "path must not be null or empty");
            return ReadAllText(path, Encoding.UTF8);
        }

        public static void Move(string sourcePath, string destinationPath)
        {
            var normalizedSourcePath = LongPath.Normalize(sourcePath, "sourcePath");
            var normalizedDestinationPath = LongPath.Normalize(destinationPath, "destinationPath");
            if (!Kernel32Dll.MoveFile(normalizedSourcePath, normalizedDestinationPath))
            {
                throw Win32ErrorProcessing.GetExceptionFromLastWin32Error();
            }
        }

        public static void Copy(string sourcePath, string destinationPath, bool overwrite)
        {
            if (!TryCopy(sourcePath, destinationPath, overwrite, out var win32Error))
                throw Win32ErrorProcessing.GetExceptionFromWin32Error((int)win32Error);
        }

        public static bool TryCopy(string sourcePath, string destinationPath, bool overwrite, out Win32Errors win32Error)
        {
            var normalizedSourcePath = LongPath.Normalize(sourcePath, "sourcePath");
            var normalizedDestinationPath = LongPath.Normalize(destinationPath, "destinationPath");
            // CopyFile takes "fail if exists", so overwrite is inverted here.
            if (!Kernel32Dll.CopyFile(normalizedSourcePath, normalizedDestinationPath, !overwrite))
            {
                // Last error must be read right after the failing call, before any other interop
                // call can replace it.
                win32Error = (Win32Errors)Marshal.GetLastWin32Error();
                return false;
            }
            else
            {
                win32Error = Win32Errors.ERROR_SUCCESS;
                return true;
            }
        }

        public static FileStream Open(string path, FileMode mode, FileAccess access)
        {
            // Zero buffer size and no flags fall through to the defaults set in the full overload.
            return Open(path, mode, access, FileShare.None, 0, 0);
        }

        public static FileStream Open(string path, FileMode mode, FileAccess access, FileShare share)
        {
            return Open(path, mode, access, share, 0, 0);
        }

        public static FileStream Open(string path, FileMode mode, FileAccess access, FileShare share, int bufferSize, CreateFileFlags options)
        {
            // Zero means "use default", a 1024-byte buffer.
            if (bufferSize == 0)
            {
                bufferSize = 1024;
            }

            var fullPath = LongPath.Normalize(path);

            var safeFileHandle = GetFileHandle(fullPath, mode, access, share, options);
            // The FileStream's async mode must match whether the handle was opened with the Async
            // flag.
            return new FileStream(safeFileHandle, access, bufferSize, (options & CreateFileFlags.Async) == CreateFileFlags.Async);
        }

        public static string GetFileName(string path)
        {
            if (path is null)
            {
                return null;
            }

            // A null path returns null before this check, but any other invalid path trips the
            // assertion.
            Guard.Assert(IsPathValid(path, LongPathValidationFlags.None), $"Invalid path:'{path}'. Parameter name: {nameof(path)}");

            return GetFileNameUnchecked(path);
        }

        public static string GetFileNameUnchecked(string path)
        {
            // A path ending in the volume separator, such as "C:", has no file name, so the result
            // is empty.
            if (path is null || path.EndsWith(Path.VolumeSeparatorChar.ToString(CultureInfo.InvariantCulture)))
            {
                return string.Empty;
            }

            return path.RightmostAfterAny(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>
        /// Takes the text after the last period, so "a.tar.gz" gives "gz", or ".gz" with
        /// withPeriod; the period is only added when an extension was found.
        /// </summary>
        public static string GetFileExtentionUnchecked(string path, bool withPeriod = false)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }

            var fileName = path.Substring(path.LastIndexOfAny(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }) + 1);
            var fileExtension = fileName.Contains('.') ? fileName.RightmostAfter('.') : string.Empty;

            if (!string.IsNullOrEmpty(fileExtension) && withPeriod)
            {
                fileExtension = "." + fileExtension;
            }

            return fileExtension;
        }

        public static int TryGetFileAttributes(string normalizedPath, out FileAttributeFlags attributes)
        {
            var result = Kernel32Dll.GetFileAttributes(normalizedPath);
            // GetFileAttributes reports failure as -1; attributes are then set to zero and the
            // Win32 error code is returned.
            if (result == -1)
            {
                attributes = 0;
                return Marshal.GetLastWin32Error();
            }
            else
            {
                attributes = (FileAttributeFlags)result;
                return (int)Win32Errors.ERROR_SUCCESS;
            }
        }

        /// <summary>
        /// Returns zero on success, otherwise the last Win32 error code.
        /// </summary>
        public static int TrySetFileAttributes(string normalizedPath, FileAttributeFlags attributes)
        {
            bool result = Kernel32Dll.SetFileAttributes(normalizedPath, attributes);
            return result ? (int)Win32Errors.ERROR_SUCCESS : Marshal.GetLastWin32Error();
        }

        /// <summary>
        /// Opens with read sharing and no extra flags; the path is not normalized here.
        /// </summary>
        public static SafeFileHandle GetFileHandle(string path, FileMode fileMode, FileAccess fileAccess)
        {
            Guard.ArgumentIsNotNull(path, null, nameof(path));
            return GetFileHandle(path, fileMode, fileAccess, FileShare.Read, 0);
        }

        private static string ReadAllText(string path, Encoding encoding)
        {
            var safeFileHandle = GetFileHandle(path, FileMode.Open, FileAccess.Read, FileShare.Read, 0);
            using (var fileStream = new FileStream(safeFileHandle, FileAccess.Read))
            {
                using (var streamReader = new StreamReader(fileStream, encoding))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Throws on an invalid handle, so callers always get a usable handle that they must
        /// dispose.
        /// </summary>
        private static SafeFileHandle GetFileHandle(string normalizedPath, FileMode mode, FileAccess access, FileShare share, CreateFileFlags options)
        {
            var dwDesiredAccess = GetUnderlyingAccess(access);


            var safeFileHandle = Kernel32Dll.CreateFile(normalizedPath, dwDesiredAccess, share, IntPtr.Zero,
                                                        mode, options, IntPtr.Zero);

            if (safeFileHandle.IsInvalid)
            {
                throw Win32ErrorProcessing.GetExceptionFromLastWin32Error();
            }

            return safeFileHandle;
        }

        /// <summary>
        /// Only the three defined FileAccess values map; any other value throws.
        /// </summary>
        private static AccessMaskFlags GetUnderlyingAccess(FileAccess access)
        {
            return access switch
            {
                FileAccess.Read      => AccessMaskFlags.GenericRead,
                FileAccess.Write     => AccessMaskFlags.GenericWrite,
                FileAccess.ReadWrite => AccessMaskFlags.GenericReadWrite,
                _                    => throw new UnexpectedValueException(access),
            };
        }
    }
}
