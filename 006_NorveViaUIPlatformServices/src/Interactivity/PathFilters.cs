/*
 * Provides ready-made path predicates for browse dialogs. The extension filters accept any
 * existing directory, or a path whose text ends with one extension in any letter case. The drive
 * filters ask LongPath or DriveChecker about where the path lives. Each public member hands out a
 * delegate to a private static method, so it can be passed straight in as a PathFilter.
 */
using System;
using System.IO;
using System.Windows;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Platform.Services.Interactivity
{
    public static class PathFilters
    {
        public static Func<string, bool> IsDirectoryOrCsvFile
        {
            get { return IsDirectoryOrCsvFileFunc; }
        }

        public static Func<string, bool> IsDirectoryOrXmlFile
        {
            get { return IsDirectoryOrXmlFileFunc; }
        }

        public static Func<string, bool> IsDirectoryOrPctlFile
        {
            get { return IsDirectoryOrPctlFileFunc; }
        }

        public static Func<string, bool> IsDirectoryOrExeFile
        {
            get { return IsDirectoryOrExeFileFunc; }
        }

        public static Func<string, bool> IsDirectoryOrCfgFile
        {
            get { return IsDirectoryOrCfgFileFunc; }
        }

        public static Func<string, bool> IsDirectoryOrAkeyFile
        {
            get { return IsDirectoryOrAkeyFileFunc; }
        }

        public static Func<string, bool> IsDirectoryOrAcodeFile
        {
            get { return IsDirectoryOrAcodeFileFunc; }
        }

        public static Func<string, bool> IsDirectoryOrKeyFile
        {
            get { return IsDirectoryOrKeyFileFunc; }
        }

        public static Func<string, bool> IsDirectoryOrKesdrFile
        {
            get { return IsDirectoryOrKesdrFileFunc; }
        }

        public static Func<string, bool> IsDirectoryOrZipFile
        {
            get { return IsDirectoryOrZipFileFunc; }
        }

        public static Func<string, bool> RootCaCertificateDialogFilter
        {
            get { return RootCaCertificateDialogFilterFunc; }
        }

        /// <summary>
        /// IsLocal accepts whatever LongPath.CanBeNetworkPath rejects. The three drive filters
        /// return false for null, empty or whitespace paths without calling DriveChecker.
        /// </summary>
        public static Func<string, bool> IsLocal = IsLocalPath;
        public static Func<string, bool> IsRemovableDrive = IsRemovablePath;
        public static Func<string, bool> IsFixedOrRemovableDrive = IsFixedOrRemovablePath;
        public static Func<string, bool> IsFixedDrive = IsFixedPath;

        private static bool IsLocalPath(string path)
        {
            return !LongPath.CanBeNetworkPath(path);
        }

        private static bool IsFixedOrRemovablePath(string path)
        {
            // Short-circuits: a path that DriveChecker reports as a local drive is never checked
            // for removability.
            return IsFixedPath(path) || IsRemovablePath(path);
        }

        private static bool IsFixedPath(string path)
        {
            return !string.IsNullOrWhiteSpace(path) && DriveChecker.IsLocalDrive(path);
        }

        private static bool IsRemovablePath(string path)
        {
            return !string.IsNullOrWhiteSpace(path) && DriveChecker.IsRemovableDrive(path);
        }

        /// <summary>
        /// Accepts directories and files ending in .cer, .crt, .pem or .der. The directory probe is
        /// repeated for each alternative until one of them succeeds.
        /// </summary>
        private static bool RootCaCertificateDialogFilterFunc(string path) => IsDirectoryOrFileWithExtension(path, ".cer")
                                                                              || IsDirectoryOrFileWithExtension(path, ".crt")
                                                                              || IsDirectoryOrFileWithExtension(path, ".pem")
                                                                              || IsDirectoryOrFileWithExtension(path, ".der");

        private static bool IsDirectoryOrCsvFileFunc(string path) => IsDirectoryOrFileWithExtension(path, ".csv");

        private static bool IsDirectoryOrXmlFileFunc(string path) => IsDirectoryOrFileWithExtension(path, ".xml");

        private static bool IsDirectoryOrPctlFileFunc(string path) => IsDirectoryOrFileWithExtension(path, ".pctl");

        private static bool IsDirectoryOrExeFileFunc(string path) => IsDirectoryOrFileWithExtension(path, ".exe");

        private static bool IsDirectoryOrCfgFileFunc(string path) => IsDirectoryOrFileWithExtension(path, ".cfg");

        private static bool IsDirectoryOrZipFileFunc(string path) => IsDirectoryOrFileWithExtension(path, ".zip");

        private static bool IsDirectoryOrAkeyFileFunc(string path) => IsDirectoryOrFileWithExtension(path, ".akey");

        private static bool IsDirectoryOrAcodeFileFunc(string path) => IsDirectoryOrFileWithExtension(path, ".acode");

        private static bool IsDirectoryOrKeyFileFunc(string path) => IsDirectoryOrFileWithExtension(path, ".key");

        private static bool IsDirectoryOrKesdrFileFunc(string path) => IsDirectoryOrFileWithExtension(path, ".kesdr");

        /// <summary>
        /// Example: "C:\Data\Report.CSV" with ".csv" is not a directory, has an extension and ends
        /// with ".csv" ignoring case, so it passes. "C:\Data\Report.csv.bak" fails, because only
        /// the end of the whole path is compared.
        /// </summary>
        private static bool IsDirectoryOrFileWithExtension(string path, string extension)
        {
            var isDirectory = Directory.Exists(path);

            // A path that is not found, has no extension and lies under
            // Environment.SystemDirectory is retried through the SysNative alias. That alias lets
            // a 32-bit process on 64-bit Windows reach the real System32 folder instead of the
            // redirected one. Example: "C:\Windows\System32\Tasks" becomes
            // "C:\Windows\SysNative\Tasks" and is checked again.
            if (!isDirectory && !Path.HasExtension(path) && path.Contains(Environment.SystemDirectory, StringComparison.OrdinalIgnoreCase))
            {
                path = path.Replace("System32", "SysNative");
                isDirectory = Directory.Exists(path);
            }
            // A directory found under either spelling wins. Otherwise the path, possibly
            // rewritten, must have an extension and end with the given one.
            return isDirectory || (Path.HasExtension(path) && path.EndsWith(extension, StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
