/*
 * Value key made of a lowercased extension and attributes, with Equals and GetHashCode kept in
 * agreement so it can serve as a dictionary key, as FolderData uses it.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    /// <summary>
    /// Класс, содержащий информацию о типе файла: 
    /// расширение файла и атрибуты
    /// </summary>
    public sealed class FileType
    {
        public FileType(string @extension, BackupFileAttributes attributes)
        {
            Guard.ArgumentIsNotNull(@extension);

            // Lowercasing makes "JPG" and "jpg" the same key, which lets Equals compare ordinally.
            Extension = @extension.ToLowerInvariant();
            Attributes = attributes;

            // Computed once because neither field changes after construction; equal instances have
            // the same extension and attributes, so their hashes match.
            _hashCode = Extension.GetHashCode() ^ (int)attributes;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Exact type check: any object that is not a FileType is unequal.
            if (obj.GetType() != typeof(FileType))
                return false;

            var fileType = (FileType)obj;

            return string.Equals(Extension, fileType.Extension, System.StringComparison.Ordinal) &&
                   Attributes == fileType.Attributes;
        }
        public override int GetHashCode()
        {
            return _hashCode;
        }

        public string Extension { get; private set; }
        public BackupFileAttributes Attributes { get; private set; }

        /// <summary>
        /// Precalculated hash code.
        /// </summary>
        private readonly int _hashCode;
    }
}
