using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Backup
{
    /// <summary>
    /// 040's file categories of a backup task and their native form, both ways.
    /// </summary>
    public class BackupFileCategoryExtensionsTests
    {
        [Theory]
        [InlineData(BackupFileCategory.AllFiles, PredefinedBackupFileCategory.All)]
        [InlineData(BackupFileCategory.Audio, PredefinedBackupFileCategory.fcAudio)]
        [InlineData(BackupFileCategory.Video, PredefinedBackupFileCategory.fcVideo)]
        [InlineData(BackupFileCategory.Images, PredefinedBackupFileCategory.fcImages)]
        [InlineData(BackupFileCategory.Documents, PredefinedBackupFileCategory.fcDocuments)]
        [InlineData(BackupFileCategory.Financial, PredefinedBackupFileCategory.fcFinancial)]
        [InlineData(BackupFileCategory.Other, PredefinedBackupFileCategory.BK_CATEGORY_OTHER)]
        public void EachCategoryHasItsNativeFormAndComesBackFromIt(BackupFileCategory category, PredefinedBackupFileCategory native)
        {
            Assert.Equal(native, category.ToPredefinedBackupFileCategory());
            Assert.Equal(category, native.ToBackupFileCategory());
        }

        [Fact]
        public void NoCategoryHasNoNativeForm()
        {
            Assert.Throws<UnexpectedValueException>(() => BackupFileCategory.Undefined.ToPredefinedBackupFileCategory());
        }
    }
}
