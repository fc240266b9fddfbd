/*
 * Converts between Win32 file attribute flags and BackupFileAttributes, keeping only the hidden
 * and system bits; every other Win32 flag is dropped on the way in.
 */
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    public static class FileAttributesExtensions
    {
        public static BackupFileAttributes ToBackupFileAttributes(this FileAttributeFlags attributes)
        {
            var isSystem = attributes.HasFlag(FileAttributeFlags.FILE_ATTRIBUTE_SYSTEM);
            var isHidden = attributes.HasFlag(FileAttributeFlags.FILE_ATTRIBUTE_HIDDEN);

            // Hidden sets bit 0x1 and system sets bit 0x2, so a hidden system file yields 0x3 and
            // a file with neither yields 0.
            return (BackupFileAttributes)((isHidden ? 0x1 : 0x0) | (isSystem ? 0x2 : 0x0));
        }

        public static FileAttributeFlags ToFileAttributes(this BackupFileAttributes attributes)
        {
            // Any value other than the three listed, Normal included, maps to
            // FILE_ATTRIBUTE_NORMAL.
            switch (attributes)
            {
                case BackupFileAttributes.Hidden:
                    return FileAttributeFlags.FILE_ATTRIBUTE_HIDDEN;
                case BackupFileAttributes.System:
                    return FileAttributeFlags.FILE_ATTRIBUTE_SYSTEM;
                case BackupFileAttributes.HiddenAndSystem:
                    return FileAttributeFlags.FILE_ATTRIBUTE_HIDDEN | FileAttributeFlags.FILE_ATTRIBUTE_SYSTEM;
                default:
                    return FileAttributeFlags.FILE_ATTRIBUTE_NORMAL;
            }
        }

        /// <summary>
        /// Compares by equality rather than testing a bit, so only the two listed values count as
        /// hidden; IsSystem below works the same way.
        /// </summary>
        public static bool IsHidden(this BackupFileAttributes attributes)
        {
            return
                attributes == BackupFileAttributes.Hidden ||
                attributes == BackupFileAttributes.HiddenAndSystem;
        }

        public static bool IsSystem(this BackupFileAttributes attributes)
        {
            return
                attributes == BackupFileAttributes.System ||
                attributes == BackupFileAttributes.HiddenAndSystem;
        }
    }
}
