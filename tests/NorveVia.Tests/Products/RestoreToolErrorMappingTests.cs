using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Pure.RestoreTool.Encryption.Services;
using NorveVia.Pure.RestoreTool.Services;
using Xunit;

namespace NorveVia.Tests.Products
{
    public class RestoreToolErrorMappingTests
    {
        [Theory]
        [InlineData(ResultCode.sOk, BackupError.Ok)]
        [InlineData(ResultCode.EC_EP_BACKUP_INVALID_STORAGE_OR_DATA, BackupError.StorageNotFound)]
        [InlineData(ResultCode.EC_EP_BACKUP_STORAGE_FILE_WRITE_FAILED, BackupError.StorageWriteError)]
        [InlineData(ResultCode.EC_EP_BACKUP_STORAGE_FOLDER_CREATE_FAILED, BackupError.StorageWriteError)]
        [InlineData(ResultCode.EC_EP_BACKUP_STORAGE_DIR_READ_FAILED, BackupError.StorageReadError)]
        [InlineData(ResultCode.EC_EP_BACKUP_STORAGE_FILE_VERSION_FAILED, BackupError.StorageReadError)]
        [InlineData(ResultCode.EC_EP_ONLINE_BKP_INSUFFICIENT_PERMISSIONS, BackupError.LogonFailed)]
        [InlineData(ResultCode.EC_EP_UNKNOWN, BackupError.Unknown)]
        [InlineData(ResultCode.eWrongPassword, BackupError.Unknown)]
        public void NativeCodesGroupIntoBackupErrorsAndUnlistedOnesAreUnknown(ResultCode code, BackupError expected)
        {
            Assert.Equal(expected, code.ToBackupError());
        }

        [Theory]
        [InlineData(ResultCode.VAULT_NOT_FOUND, VaultOperationResult.VaultNotFound, false)]
        [InlineData(ResultCode.eFileNotFound, VaultOperationResult.VaultNotFound, false)]
        [InlineData(ResultCode.eAccessDenied, VaultOperationResult.AccessDenied, true)]
        [InlineData(ResultCode.eSharingViolation, VaultOperationResult.SharingViolation, true)]
        [InlineData(ResultCode.eWrongPassword, VaultOperationResult.WrongPassword, false)]
        [InlineData(ResultCode.EC_EP_UNKNOWN, VaultOperationResult.UnknownError, false)]
        public void VaultCodesMapAndAccessOrSharingFailuresMeanTheVaultIsInUse(ResultCode code, VaultOperationResult expected, bool inUse)
        {
            var result = code.ToVaultOperationResult();

            Assert.Equal(expected, result);
            Assert.Equal(inUse, result.IsUsedByAnotherApplication());
        }
    }
}
