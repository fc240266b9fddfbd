using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

namespace NorveVia.UI.Core.LongNameIO
{
    /// <summary>
    /// File information on paths of any length (see <see cref="LongPath"/>).
    /// </summary>
    public static class LongPathFileInfo
    {
        /// <summary>
        /// Name, size, attributes and creation time of an existing file or directory; None when the
        /// path is invalid, missing or can't be read.
        /// </summary>
        public static Option<BasicFileInfo> TryGetBasicFileInfo(string path)
        {
            try
            {
                var normalizedPath = LongPath.Normalize(path);
                FileSystemInfo info = File.Exists(normalizedPath) ? new FileInfo(normalizedPath)
                    : Directory.Exists(normalizedPath) ? new DirectoryInfo(normalizedPath)
                    : null;
                if (info == null)
                    return Option.None<BasicFileInfo>();

                var length = info is FileInfo file ? file.Length : 0;
                return Option.Some(new BasicFileInfo(info.Name, length, (FileAttributeFlags)(uint)info.Attributes, info.CreationTime));
            }
            catch (Exception e) when (e is ArgumentException || e is IOException || e is UnauthorizedAccessException || e is System.Security.SecurityException)
            {
                return Option.None<BasicFileInfo>();
            }
        }

        /// <summary>
        /// The shell's name for the type of a file with this name or extension (such as ".txt"); the file need not
        /// exist. None when the shell gives no name.
        /// </summary>
        public static Option<string> GetDisplayTypeName(string fileNameOrExtension)
        {
            var info = new ShFileInfo();
            var result = Shell32Dll.SHGetFileInfo(fileNameOrExtension ?? string.Empty, FileAttributeFlags.Normal, ref info,
                ShFileInfo.ShFileInfoSize, ShGetFileInfoFlags.TypeName | ShGetFileInfoFlags.UseFileAttributes);
            return result != IntPtr.Zero && !string.IsNullOrEmpty(info.TypeName) ? Option.Some(info.TypeName) : Option.None<string>();
        }
    }
}
