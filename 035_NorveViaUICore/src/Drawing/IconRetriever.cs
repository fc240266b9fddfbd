using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

namespace NorveVia.UI.Core.Drawing
{
    /// <summary>
    /// The shell's icons of files, folders and file types as frozen image sources, which any thread
    /// may hand to the UI. The shell gives 16x16 (<see cref="NativeIconSize.Small"/>) and 32x32 icons;
    /// the larger sizes get the 32x32 icon.
    /// </summary>
    public static class IconRetriever
    {
        private const string DefaultApplicationFileName = "application.exe";
        private const string DefaultFolderName = "folder";
        private const string HtmlDocumentExtension = ".html";
        private const string TextValueExtension = ".txt";
        private const string BinaryValueExtension = ".bin";

        private static readonly Lazy<ImageSource> DefaultApplicationIconSmallLazy =
            new Lazy<ImageSource>(() => GetIconForType(DefaultApplicationFileName, NativeIconSize.Small));

        private static readonly Lazy<ImageSource> DefaultApplicationIconLargeLazy =
            new Lazy<ImageSource>(() => GetIconForType(DefaultApplicationFileName, NativeIconSize.Large));

        public static ImageSource DefaultApplicationIconSmall => DefaultApplicationIconSmallLazy.Value;

        public static ImageSource DefaultApplicationIconLarge => DefaultApplicationIconLargeLazy.Value;

        /// <summary>
        /// The shell icon of a file or folder; null when the shell has none.
        /// </summary>
        /// <param name="expandEnvironmentVariables">Variables such as %SystemRoot% in the path are expanded first.</param>
        /// <param name="defaultIfNotFound">A path without an icon gives the default application icon.</param>
        public static ImageSource GetIcon(string path, NativeIconSize size = NativeIconSize.Small, bool isDirectory = false,
            bool expandEnvironmentVariables = false, bool defaultIfNotFound = false)
        {
            if (expandEnvironmentVariables && !string.IsNullOrEmpty(path))
            {
                path = Environment.ExpandEnvironmentVariables(path);
            }

            var flags = isDirectory && !Directory.Exists(path ?? string.Empty) ? ShGetFileInfoFlags.UseFileAttributes : 0;
            var attributes = isDirectory ? FileAttributeFlags.FILE_ATTRIBUTE_DIRECTORY : FileAttributeFlags.FILE_ATTRIBUTE_NORMAL;
            var icon = GetShellIcon(path ?? string.Empty, attributes, flags, size);
            if (icon == null && defaultIfNotFound)
            {
                icon = size == NativeIconSize.Small ? DefaultApplicationIconSmall : DefaultApplicationIconLarge;
            }

            return icon;
        }

        public static bool TryGetIcon(string path, out ImageSource icon)
        {
            icon = string.IsNullOrWhiteSpace(path) ? null : GetIcon(path);
            return icon != null;
        }

        /// <summary>
        /// The icon of a file type, by extension (".txt", "txt") or file name; the file need not exist.
        /// </summary>
        public static ImageSource GetIconForType(string extensionOrFileName, NativeIconSize size = NativeIconSize.Small)
        {
            var name = extensionOrFileName ?? string.Empty;
            if (name.Length > 0 && name.IndexOf('.') < 0)
            {
                name = "." + name;
            }

            return GetShellIcon(name, FileAttributeFlags.FILE_ATTRIBUTE_NORMAL, ShGetFileInfoFlags.UseFileAttributes, size);
        }

        public static ImageSource GetDefaultFolderIcon(NativeIconSize size = NativeIconSize.Small) =>
            GetShellIcon(DefaultFolderName, FileAttributeFlags.FILE_ATTRIBUTE_DIRECTORY, ShGetFileInfoFlags.UseFileAttributes, size);

        public static ImageSource GetIconForSpecialFolder(Environment.SpecialFolder specialFolder, NativeIconSize size = NativeIconSize.Small)
        {
            var path = Environment.GetFolderPath(specialFolder);
            return string.IsNullOrEmpty(path) ? GetDefaultFolderIcon(size) : GetIcon(path, size, isDirectory: true);
        }

        /// <summary>
        /// The icon of a registry entry by its value kind: a key (no value kind) gets the folder icon,
        /// a text value (string, expandable or multi string) the text file icon, any other value the
        /// binary file icon.
        /// </summary>
        public static ImageSource GetIRegistryValueIcon(RegistryValueKind valueKind, NativeIconSize size = NativeIconSize.Small) =>
            valueKind switch
            {
                RegistryValueKind.Unknown or RegistryValueKind.None => GetDefaultFolderIcon(size),
                RegistryValueKind.String or RegistryValueKind.ExpandString or RegistryValueKind.MultiString => GetIconForType(TextValueExtension, size),
                _ => GetIconForType(BinaryValueExtension, size)
            };

        public static ImageSource GetHtmlDocumentIcon(NativeIconSize size = NativeIconSize.Small) => GetIconForType(HtmlDocumentExtension, size);

        /// <summary>
        /// An image of an icon handle that the caller keeps and destroys.
        /// </summary>
        public static ImageSource GetIconFromHandle(IntPtr iconHandle)
        {
            if (iconHandle == IntPtr.Zero)
            {
                return null;
            }

            var image = Imaging.CreateBitmapSourceFromHIcon(iconHandle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            image.Freeze();
            return image;
        }

        /// <summary>
        /// "C:\dir\lib.dll,-1244" gives "C:\dir\lib.dll" and -1244; a path without an index gives index 0.
        /// Quotes around the path are dropped.
        /// </summary>
        public static string SplitFilePathAndIconIndex(string filePathWithIconIndex, out int iconIndex)
        {
            iconIndex = 0;
            if (filePathWithIconIndex == null)
            {
                return null;
            }

            var path = filePathWithIconIndex.Trim();
            var comma = path.LastIndexOf(',');
            if (comma >= 0 && int.TryParse(path.Substring(comma + 1).Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var index))
            {
                iconIndex = index;
                path = path.Substring(0, comma).Trim();
            }

            return path.Trim('"');
        }

        /// <summary>
        /// The icon at an index of a file's icon resources (a negative index names a resource id); null
        /// when the file has no such icon.
        /// </summary>
        public static ImageSource ExtractIconFromFile(string filePath, int iconIndex, bool isLarge)
        {
            var icons = new IntPtr[1];
            var extracted = isLarge
                ? Shell32Dll.ExtractIconEx(filePath, iconIndex, icons, null, 1)
                : Shell32Dll.ExtractIconEx(filePath, iconIndex, null, icons, 1);
            if (extracted == 0 || extracted == uint.MaxValue)
            {
                return null;
            }

            return ToImageSource(icons[0]);
        }

        private static ImageSource GetShellIcon(string path, FileAttributeFlags attributes, ShGetFileInfoFlags flags, NativeIconSize size)
        {
            var info = new ShFileInfo();
            flags |= ShGetFileInfoFlags.Icon;
            if (size == NativeIconSize.Small)
            {
                flags |= ShGetFileInfoFlags.SmallIcon;
            }

            var result = Shell32Dll.SHGetFileInfo(path, attributes, ref info, ShFileInfo.ShFileInfoSize, flags);
            return result == IntPtr.Zero ? null : ToImageSource(info.IconHandle);
        }

        /// <summary>
        /// The image of an icon handle that this class got from the shell; the handle is destroyed.
        /// </summary>
        private static ImageSource ToImageSource(IntPtr iconHandle)
        {
            using var handle = new IconSafeHandle(iconHandle);
            return handle.IsInvalid ? null : GetIconFromHandle(iconHandle);
        }
    }
}
