using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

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
    }
}
