using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Platform.NativeInterop.Eka;
using Xunit;

namespace NorveVia.Tests.Backup
{
    /// <summary>
    /// Native backup results read as the backup errors the wizard shows, and the errors of an
    /// online storage read as its state on the storage page.
    /// </summary>
    public class BackupErrorExtensionsTests
    {
        [Theory]
        [InlineData(ResultCode.sOk, BackupError.Ok)]
        [InlineData((ResultCode)(-234160126), BackupError.StoragePathInvalid)]
        [InlineData((ResultCode)(-234160108), BackupError.InvalidPassword)]
        [InlineData((ResultCode)(-234160096), BackupError.StorageWriteError)]
        [InlineData((ResultCode)(-234160093), BackupError.StorageWriteError)]
        [InlineData((ResultCode)(-234160089), BackupError.StorageReadError)]
        [InlineData((ResultCode)(-234160127), BackupError.StoragesDatabaseError)]
        [InlineData(ResultCode.ePathNotFound, BackupError.StorageNotFound)]
        [InlineData(ResultCode.eOperationCanceled, BackupError.OperationCancelled)]
        [InlineData((ResultCode)(-2147417851), BackupError.FileExists)]
        [InlineData(ResultCode.ResultAuthenticationFailed, BackupError.LogonFailed)]
        [InlineData(ResultCode.eFail, BackupError.Unknown)]
        [InlineData((ResultCode)(-234160000), BackupError.Unknown)]
        public void NativeResultsReadAsBackupErrors(ResultCode code, BackupError expected)
        {
            Assert.Equal(expected, code.ToBackupError());
        }

        [Theory]
        [InlineData(BackupError.Ok, OnlineStorageState.SuccessfullyLoaded)]
        [InlineData(BackupError.NetworkNotAvailable, OnlineStorageState.NoNetworkConnection)]
        [InlineData(BackupError.OnlineStorageAuthError, OnlineStorageState.NotAuthorized)]
        [InlineData(BackupError.OperationCancelled, OnlineStorageState.NotAuthorized)]
        [InlineData(BackupError.StorageCannotOpen, OnlineStorageState.BackupServiceNotAvailable)]
        [InlineData(BackupError.OutOfSpace, OnlineStorageState.OutOfSpace)]
        [InlineData(BackupError.Unknown, OnlineStorageState.Undefined)]
        [InlineData(BackupError.InvalidPassword, OnlineStorageState.Undefined)]
        public void OnlineStorageErrorsReadAsItsState(BackupError error, OnlineStorageState expected)
        {
            Assert.Equal(expected, error.ToOnlineStorageState());
        }
    }
}
