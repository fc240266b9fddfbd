/*
 * Holds a file's name and size, and derives its FileType from the name's extension and the given
 * attributes.
 */
using System.IO;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    public sealed class FileInfo
    {
        public FileInfo(string name, long size, BackupFileAttributes attributes)
        {
            Guard.ArgumentIsNotNullOrEmpty(name, "name must not be null or empty", "name");

            Name = name;
            Size = size;

            var extension = Path.GetExtension(name);
            // Drops the leading dot, so "photo.JPG" yields "JPG" and a name without an extension
            // yields an empty string.
            extension = string.IsNullOrEmpty(extension) ? string.Empty : extension.Substring(1);

            Type = new FileType(extension, attributes);
        }

        public string Name { get; private set; }
        public long Size { get; private set; }
        public FileType Type { get; private set; }
    }
}
