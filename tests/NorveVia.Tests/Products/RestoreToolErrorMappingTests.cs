using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Pure.RestoreTool.Encryption.Services;
using NorveVia.Pure.RestoreTool.Services;
using Xunit;

namespace NorveVia.Tests.Products
{
    public class RestoreToolErrorMappingTests
    {
        [Theory]
        [InlineData(ResultCode.EC_OK, BackupError.Ok)]
        [InlineData(ResultCode.EC_EP_BACKUP_INVALID_STORAGE_OR_DATA, BackupError.StorageNotFound)]
        [InlineData(ResultCode.EC_EP_BACKUP_STORAGE_FILE_WRITE_FAILED, BackupError.StorageWriteError)]
        [InlineData(ResultCode.EC_EP_BACKUP_STORAGE_FOLDER_CREATE_FAILED, BackupError.StorageWriteError)]
        [InlineData(ResultCode.EC_EP_BACKUP_STORAGE_DIR_READ_FAILED, BackupError.StorageReadError)]
        [InlineData(ResultCode.EC_EP_BACKUP_STORAGE_FILE_VERSION_FAILED, BackupError.StorageReadError)]
        [InlineData(ResultCode.EC_EP_ONLINE_BKP_INSUFFICIENT_PERMISSIONS, BackupError.LogonFailed)]
        [InlineData(ResultCode.EC_EP_UNKNOWN, BackupError.Unknown)]
        [InlineData(ResultCode.WRONG_PASSWORD, BackupError.Unknown)]
        public void NativeCodesGroupIntoBackupErrorsAndUnlistedOnesAreUnknown(ResultCode code, BackupError expected)
        {
            Assert.Equal(expected, code.ToBackupError());
        }

        [Theory]
        [InlineData(ResultCode.VAULT_NOT_FOUND, VaultOperationResult.VaultNotFound, false)]
        [InlineData(ResultCode.FILE_NOT_FOUND, VaultOperationResult.VaultNotFound, false)]
        [InlineData(ResultCode.E_ACCESSDENIED, VaultOperationResult.AccessDenied, true)]
        [InlineData(ResultCode.ERROR_SHARING_VIOLATION, VaultOperationResult.SharingViolation, true)]
        [InlineData(ResultCode.WRONG_PASSWORD, VaultOperationResult.WrongPassword, false)]
        [InlineData(ResultCode.EC_EP_UNKNOWN, VaultOperationResult.UnknownError, false)]
        public void VaultCodesMapAndAccessOrSharingFailuresMeanTheVaultIsInUse(ResultCode code, VaultOperationResult expected, bool inUse)
        {
            var result = code.ToVaultOperationResult();

            Assert.Equal(expected, result);
            Assert.Equal(inUse, result.IsUsedByAnotherApplication());
        }
    }
}
