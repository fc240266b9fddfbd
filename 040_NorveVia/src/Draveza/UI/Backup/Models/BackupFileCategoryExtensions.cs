/*
 * Converts between the UI's BackupFileCategory and the native PredefinedBackupFileCategory in both
 * directions. The seven values pair one-to-one, so converting a value and converting it back
 * returns the original. Any value outside those seven throws UnexpectedValueException instead of
 * falling back to a default, so adding a member to either enum requires a matching case in both
 * methods.
 */
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.UI.Framework.Exceptions;

using NorveVia.Kis.UI.Backup.Models;
namespace NorveVia.Kis.UI.Backup.Models
{
    public static class BackupFileCategoryExtensions
    {
        /// <summary>
        /// Some pairs differ in name across the two enums: AllFiles becomes All and Other becomes
        /// BK_CATEGORY_OTHER.
        /// </summary>
        public static PredefinedBackupFileCategory ToPredefinedBackupFileCategory(this BackupFileCategory backupFileCategory)
        {
            switch (backupFileCategory)
            {
                case BackupFileCategory.AllFiles:
                    return PredefinedBackupFileCategory.All;
                case BackupFileCategory.Audio:
                    return PredefinedBackupFileCategory.fcAudio;
                case BackupFileCategory.Video:
                    return PredefinedBackupFileCategory.fcVideo;
                case BackupFileCategory.Images:
                    return PredefinedBackupFileCategory.fcImages;
                case BackupFileCategory.Documents:
                    return PredefinedBackupFileCategory.fcDocuments;
                case BackupFileCategory.Financial:
                    return PredefinedBackupFileCategory.fcFinancial;
                case BackupFileCategory.Other:
                    return PredefinedBackupFileCategory.BK_CATEGORY_OTHER;
                // An unlisted value, such as an integer cast to the enum, fails here at once
                // rather than passing an unknown category onward.
                default:
                    throw new UnexpectedValueException(backupFileCategory);
            }
        }

        /// <summary>
        /// Exact inverse of ToPredefinedBackupFileCategory; the two switches must stay in step.
        /// </summary>
        public static BackupFileCategory ToBackupFileCategory(this PredefinedBackupFileCategory predefinedBackupFileCategory)
        {
            switch (predefinedBackupFileCategory)
            {
                case PredefinedBackupFileCategory.All:
                    return BackupFileCategory.AllFiles;
                case PredefinedBackupFileCategory.fcAudio:
                    return BackupFileCategory.Audio;
                case PredefinedBackupFileCategory.fcVideo:
                    return BackupFileCategory.Video;
                case PredefinedBackupFileCategory.fcImages:
                    return BackupFileCategory.Images;
                case PredefinedBackupFileCategory.fcDocuments:
                    return BackupFileCategory.Documents;
                case PredefinedBackupFileCategory.fcFinancial:
                    return BackupFileCategory.Financial;
                case PredefinedBackupFileCategory.BK_CATEGORY_OTHER:
                    return BackupFileCategory.Other;
                default:
                    throw new UnexpectedValueException(predefinedBackupFileCategory);
            }
        }
    }
}
