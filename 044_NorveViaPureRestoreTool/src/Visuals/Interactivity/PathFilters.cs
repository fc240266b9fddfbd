/*
 * Boolean path predicates for the pathFilter slot of browse settings, unlike PathValidators, which
 * return an error code. Drive filters ask DriveChecker or LongPath about the path. Extension
 * filters accept any existing directory and any file whose name ends with the given extension,
 * ignoring case.
 */
using System;
using System.IO;

using NorveVia.Pure.RestoreTool.Common.FileSystem;
using DriveChecker = NorveVia.UI.Common.FileSystem.DriveChecker;
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
    using Environment = System.Environment;

    public static class PathFilters
    {
        #region Static Fields and Constants

        /// <summary>
        /// These four are assignable public fields, unlike the read-only properties below, so they
        /// can be replaced at run time.
        /// </summary>
        public static Func<string, bool> IsLocal = IsLocalPath;

        public static Func<string, bool> IsRemovableDrive = IsRemovablePath;

        public static Func<string, bool> IsFixedOrRemovableDrive = IsFixedOrRemovablePath;

        public static Func<string, bool> IsFixedDrive = IsFixedPath;

        #endregion

        #region Properties

        public static Func<string, bool> IsDirectoryOrCsvFile => IsDirectoryOrCsvFileFunc;

        public static Func<string, bool> IsDirectoryOrXmlFile => IsDirectoryOrXmlFileFunc;

        public static Func<string, bool> IsDirectoryOrPctlFile => IsDirectoryOrPctlFileFunc;

        public static Func<string, bool> IsDirectoryOrExeFile => IsDirectoryOrExeFileFunc;

        public static Func<string, bool> IsDirectoryOrCfgFile => IsDirectoryOrCfgFileFunc;

        public static Func<string, bool> IsDirectoryOrAkeyFile => IsDirectoryOrAkeyFileFunc;

        public static Func<string, bool> IsDirectoryOrAcodeFile => IsDirectoryOrAcodeFileFunc;

        public static Func<string, bool> IsDirectoryOrKeyFile => IsDirectoryOrKeyFileFunc;

        public static Func<string, bool> IsDirectoryOrKesdrFile => IsDirectoryOrKesdrFileFunc;

        public static Func<string, bool> IsDirectoryOrZipFile => IsDirectoryOrZipFileFunc;

        public static Func<string, bool> RootCaCertificateDialogFilter => RootCaCertificateDialogFilterFunc;

        #endregion

        /// <summary>
        /// This negates LongPath.CanBeNetworkPath and, unlike the drive filters, has no null or
        /// whitespace check.
        /// </summary>
        private static bool IsLocalPath(string path)
        {
            return !LongPath.CanBeNetworkPath(path: path);
        }

        private static bool IsFixedOrRemovablePath(string path)
        {
            // The removable-drive query runs only when the fixed-drive query returns false.
            return IsFixedPath(path) || IsRemovablePath(path);
        }

        private static bool IsFixedPath(string path)
        {
            // Null, empty or whitespace paths give false before DriveChecker is asked.
            return !String.IsNullOrWhiteSpace(value: path) && DriveChecker.IsLocalDrive(path: path);
        }

        private static bool IsRemovablePath(string path)
        {
            return !String.IsNullOrWhiteSpace(value: path) && DriveChecker.IsRemovableDrive(path: path);
        }

        private static bool RootCaCertificateDialogFilterFunc(string path)
        {
            // Accepts a directory or a certificate file ending in .cer, .crt, .pem or .der. A path
            // that matches none of them repeats the directory probe four times.
            return IsDirectoryOrFileWithExtension(path, ".cer")
                   || IsDirectoryOrFileWithExtension(path, ".crt")
                   || IsDirectoryOrFileWithExtension(path, ".pem")
                   || IsDirectoryOrFileWithExtension(path, ".der");
        }

        /// <summary>
        /// The single-extension filters differ only in the suffix they pass; because case is
        /// ignored, Data.CSV passes IsDirectoryOrCsvFile.
        /// </summary>
        private static bool IsDirectoryOrCsvFileFunc(string path)
        {
            return IsDirectoryOrFileWithExtension(path, ".csv");
        }

        private static bool IsDirectoryOrXmlFileFunc(string path)
        {
            return IsDirectoryOrFileWithExtension(path, ".xml");
        }

        private static bool IsDirectoryOrPctlFileFunc(string path)
        {
            return IsDirectoryOrFileWithExtension(path, ".pctl");
        }

        private static bool IsDirectoryOrExeFileFunc(string path)
        {
            return IsDirectoryOrFileWithExtension(path, ".exe");
        }

        private static bool IsDirectoryOrCfgFileFunc(string path)
        {
            return IsDirectoryOrFileWithExtension(path, ".cfg");
        }

        private static bool IsDirectoryOrZipFileFunc(string path)
        {
            return IsDirectoryOrFileWithExtension(path, ".zip");
        }

        private static bool IsDirectoryOrAkeyFileFunc(string path)
        {
            return IsDirectoryOrFileWithExtension(path, ".akey");
        }

        private static bool IsDirectoryOrAcodeFileFunc(string path)
        {
            return IsDirectoryOrFileWithExtension(path, ".acode");
        }

        private static bool IsDirectoryOrKeyFileFunc(string path)
        {
            return IsDirectoryOrFileWithExtension(path, ".key");
        }

        private static bool IsDirectoryOrKesdrFileFunc(string path)
        {
            return IsDirectoryOrFileWithExtension(path, ".kesdr");
        }

        /// <summary>
        /// Проверяет, что путь является папкой, иначе - проверяет, что это файл и его расширение - это заданное расширение
        /// </summary>
        private static bool IsDirectoryOrFileWithExtension(string path, string extension)
        {
            // Пользователь может не видеть папку (например, C:\SysNative), но может ввести путь к ней
            // В таком случае проверим альтернативное название папки (C:\System32) и если она существует, то считаем путь корректным
            var isDirectory = Directory.Exists(path);
            // The retry runs only when the path is not an existing directory, has no extension and
            // contains the system directory, ignoring case. A null path stops here as false,
            // because Directory.Exists and Path.HasExtension both return false for null before
            // Contains is reached.
            if (!isDirectory && !Path.HasExtension(path) && path.Contains(value: Environment.SystemDirectory, comparisonType: StringComparison.OrdinalIgnoreCase))
            {
                // Every occurrence of System32 is replaced, ignoring case. The result still has no
                // extension, so if this directory is also missing the method returns false.
                path = path.Replace("System32", "SysNative", StringComparison.OrdinalIgnoreCase);
                isDirectory = Directory.Exists(path);
            }

            // && binds tighter than ||, so an existing directory wins; otherwise the path needs an
            // extension and must end with the given one. For example, archive.tar.zip with .zip
            // gives true, while a missing folder named logs gives false.
            return isDirectory || Path.HasExtension(path) && path.EndsWith(value: extension, comparisonType: StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
