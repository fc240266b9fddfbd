using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Platform.NativeInterop.Eka;
using Xunit;

namespace NorveVia.Tests.Backup
{
    /// <summary>
    /// The restore screen shows one error set for the native codes of the snapshot view and the
    /// errors of the storage it opens; both must agree on what each failure reads as.
    /// </summary>
    public class SelectRestoreFilesErrorTests
    {
        [Theory]
        [InlineData(ResultCode.sOk, BackupError.Ok, SelectRestoreFilesError.NoError)]
        [InlineData(ResultCode.Eka_ResultCodeStorageMetadataReadError, BackupError.StorageCannotOpen, SelectRestoreFilesError.StorageMetadataError)]
        [InlineData(ResultCode.Eka_ResultCodeStorageMetadataCorruptedError, BackupError.StorageNotFound, SelectRestoreFilesError.StorageMetadataError)]
        [InlineData(ResultCode.Eka_ResultCodeBackupMetadataReadError, BackupError.BackupDbError, SelectRestoreFilesError.BackupMetadataError)]
        [InlineData(ResultCode.Eka_ResultCodeBackupNetworkUnavailable, BackupError.NetworkNotAvailable, SelectRestoreFilesError.NetworkError)]
        [InlineData(ResultCode.Eka_ResultCodeBackupInvalidPassword, BackupError.InvalidPassword, SelectRestoreFilesError.InvalidPasswordError)]
        [InlineData(ResultCode.eOperationCanceled, BackupError.OperationCancelled, SelectRestoreFilesError.PasswordRequestCancelled)]
        [InlineData(ResultCode.eFail, BackupError.Unknown, SelectRestoreFilesError.UnknownError)]
        public void NativeCodesAndStorageErrorsReadAsTheSameRestoreError(ResultCode code, BackupError error, SelectRestoreFilesError expected)
        {
            Assert.Equal(expected, code.ToSelectRestoreFilesError());
            Assert.Equal(expected, error.ToSelectRestoreFilesError());
        }
    }
}
