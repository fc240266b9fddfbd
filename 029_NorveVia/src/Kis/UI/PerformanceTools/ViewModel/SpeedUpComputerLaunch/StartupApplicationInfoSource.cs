/*
 * Turns a StartupItemDescriptor into display details. It derives a file path from the command line
 * and follows shortcut files to their target. It then reads the file's version resource and icon,
 * or, when no file is found, falls back to the command line or registry name. All file system work
 * runs inside a scope that may switch WOW64 file system redirection off.
 */
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Media;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Drawing;
using NorveVia.UI.Framework.FileSystem;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputerLaunch
{
    public sealed class StartupApplicationInfoSource : IStartupApplicationInfoSource
    {
        private readonly IShellLinkResolver _resolver;

        public StartupApplicationInfoSource(IShellLinkResolver resolver)
        {
            _resolver = resolver;
        }

        /// <summary>
        /// Returns false only for File or Directory items with RegistryWow6432Node set. For
        /// example, a File item from that node keeps redirection, while any other path type gets
        /// true regardless of the flag.
        /// </summary>
        private static bool NeedToDisableWow64FsRedirection(StartupItemDescriptor startupItemDescriptor)
        {
            return !(startupItemDescriptor.PathType == PathType.File || startupItemDescriptor.PathType == PathType.Directory) || !startupItemDescriptor.RegistryWow6432Node;
        }

        public StartupApplicationInfo GetStartupApplicationInfo(StartupItemDescriptor startupItemDescriptor)
        {
            var startupApplicationInfo = new StartupApplicationInfo();

            // The using scope covers every file access below, including icon extraction, and ends
            // the redirection change even if an exception escapes.
            using (new DisableWow64FsRedirection(NeedToDisableWow64FsRedirection(startupItemDescriptor)))
            {
                startupApplicationInfo.ImpactValue = startupItemDescriptor.Impact;
                // The resource key is built from the enum name, so Impact Medium looks up
                // "StartupImpactMedium" in the "SpeedUpComputerLaunchPage" resources.
                startupApplicationInfo.StartupImpact = LocalizedResourcesProvider.GetResourceString(
                    "StartupImpact" + startupItemDescriptor.Impact,
                    "SpeedUpComputerLaunchPage");

                var filePath = GetPath(startupItemDescriptor) ?? string.Empty;
                // FullPath keeps the path before shortcut resolution, so for a shortcut it shows
                // the shortcut file rather than its target.
                startupApplicationInfo.FullPath = filePath;

                if (IsLink(filePath))
                {
                    try
                    {
                        var link = _resolver.Resolve(filePath);
                        filePath = link.Path;
                    }
                    catch (Exception)
                    {
                        // Emptying the path sends control to the name-fallback branch instead of
                        // reading version info.
                        filePath = string.Empty;
                    }
                }

                if (!string.IsNullOrWhiteSpace(filePath))
                {
                    try
                    {
                        var vi = System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath);
                        // With no file description, C:\Tools\app.exe gives "app".
                        startupApplicationInfo.ApplicationName = string.IsNullOrWhiteSpace(vi.FileDescription) ? Path.GetFileNameWithoutExtension(filePath) : vi.FileDescription;
                        startupApplicationInfo.VendorName = vi.CompanyName ?? "";
                        // LoadIcon can throw, and it runs inside this try, so an icon failure also
                        // resets the name through the catch.
                        startupApplicationInfo.FileIconSmall = LoadIcon(filePath);
                    }
                    catch (Exception)
                    {
                        // This fallback keeps the extension, so C:\Tools\app.exe gives "app.exe",
                        // and the icon stays null.
                        startupApplicationInfo.ApplicationName = Path.GetFileName(filePath);
                        startupApplicationInfo.VendorName = "";
                    }
                }
                else
                {
                    // Order of preference: the raw command line, then the registry name, then an
                    // empty string.
                    var name = startupItemDescriptor.CommandLine;

                    if (name == null || string.IsNullOrWhiteSpace(name))
                        name = string.IsNullOrWhiteSpace(startupItemDescriptor.RegistryName) ? "" : startupItemDescriptor.RegistryName;

                    // A name with no letters, such as "123" or "", is replaced by the registry
                    // name when that has at least one letter or digit.
                    if (!name.Any(char.IsLetter))
                    {
                        if (startupItemDescriptor.RegistryName != null && startupItemDescriptor.RegistryName.Any(char.IsLetterOrDigit))
                            name = startupItemDescriptor.RegistryName;
                    }

                    startupApplicationInfo.ApplicationName = name;
                    startupApplicationInfo.VendorName = "";
                }
            }

            return startupApplicationInfo;
        }

        /// <summary>
        /// Matched case-insensitively at the end of the path, so "Tool.LNK.Startup" counts as a
        /// shortcut.
        /// </summary>
        private static readonly string[] LinkExtensions =
        {
            ".lnk", ".lnk.CommonStartup", ".lnk.Startup"
        };

        private static bool IsLink(string path)
        {
            return LinkExtensions.Any(le => path.EndsWith(le, StringComparison.OrdinalIgnoreCase));
        }

        private static ImageSource LoadIcon(string filePath)
        {
            // The Icon is disposed after conversion. A null icon gives a null image, and
            // exceptions reach the caller's catch.
            using (var icon = Icon.ExtractAssociatedIcon(filePath))
            {
                return icon != null
                           ? BitmapImageLoader.IconToImageSource(icon)
                           : null;
            }
        }

        /// <summary>
        /// First tries the whole command line as a file or as a bare name on PATH. Then it takes
        /// the first token: the text inside leading quotes, or everything before the first space.
        /// For "\"C:\Program Files\App\app.exe\" /min" it yields C:\Program Files\App\app.exe, and
        /// for "notepad.exe /a" it yields "notepad.exe", which is then looked up on PATH. It may
        /// return null, which the caller maps to an empty string.
        /// </summary>
        private static string GetPath(StartupItemDescriptor startupItem)
        {
            string path;
            string commandLine = path = startupItem.CommandLine ?? string.Empty;

            if (!HasInvalidPathCharsOrInvalid(commandLine))
            {
                if (File.Exists(commandLine))
                    return commandLine;

                // Invalid file-name characters include directory separators, so only a bare name
                // reaches the PATH search here.
                if (!HasInvalidFileNameCharsOrInvalid(commandLine))
                    if ((path = TryResolveExePath(commandLine)) != null)
                        return path;
            }

            if (commandLine.Length > 0 && commandLine[0] == '"')
            {
                int end = commandLine.IndexOf('"', 1);

                // Without a closing quote, path stays the whole command line.
                if (end >= 0)
                    path = commandLine.Substring(1, end - 1);
            }
            else
            {
                int end = commandLine.IndexOf(' ');

                if (end >= 0)
                    path = commandLine.Substring(0, end);
            }

            if (File.Exists(path))
                return path;

            return TryResolveExePath(path);
        }

        /// <summary>
        /// Expands environment variables such as %SystemRoot%, returns the full path of an existing
        /// file, and otherwise searches each PATH directory in order, returning the first match.
        /// The name is combined as given, with no extension added, and the result is null when
        /// nothing matches.
        /// </summary>
        private static string TryResolveExePath(string exe)
        {
            if (string.IsNullOrWhiteSpace(exe))
                return null;

            string exeExpanded = Environment.ExpandEnvironmentVariables(exe);

            if (HasInvalidPathCharsOrInvalid(exeExpanded))
                return null;

            if (File.Exists(exeExpanded))
                return Path.GetFullPath(exeExpanded);

            // A name containing a separator or colon is not searched on PATH.
            if (HasInvalidFileNameCharsOrInvalid(exeExpanded))
                return null;

            string paths = Environment.GetEnvironmentVariable("PATH");

            if (string.IsNullOrWhiteSpace(paths))
                return null;

            string[] dirs = paths.Split(';');
            foreach (string dir in dirs)
            {
                string dirTrim = dir.Trim();
                // Empty or whitespace PATH entries count as invalid and are skipped.
                if (HasInvalidPathCharsOrInvalid(dirTrim))
                {
                    continue;
                }

                string full = Path.Combine(dirTrim, exeExpanded);
                if (File.Exists(full))
                    return Path.GetFullPath(full);
            }

            return null;
        }

        private static bool HasInvalidPathCharsOrInvalid(string path)
        {
            // Empty or whitespace input counts as invalid, so callers treat it like a path with
            // bad characters.
            if (string.IsNullOrWhiteSpace(path))
                return true;
            foreach (char badChar in Path.GetInvalidPathChars())
                if (path.Contains(badChar))
                    return true;
            return false;
        }

        private static bool HasInvalidFileNameCharsOrInvalid(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                return true;
            foreach (char badChar in Path.GetInvalidFileNameChars())
                if (fileName.Contains(badChar))
                    return true;
            return false;
        }
    }
}
