using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.Backup.Models
{
    /// <summary>
    /// The backup task's native result codes that BackupTaskInfoViewModel tells apart. Each is the
    /// code that BackupErrorExtensions.ToBackupError maps to the same error: the network, online and
    /// network storage sign-in and password codes, the backup-source code, and the two groups of four
    /// write and read codes (no file tells the codes of a group apart; every reader treats them alike,
    /// so they take the group's codes in the order they are listed).
    /// </summary>
    public static class BackupResult
    {
        public const ResultCode OnlineStorageNetError = (ResultCode)(-234160112);
        public const ResultCode OnlineStorageAuthError = (ResultCode)(-234160111);
        public const ResultCode NetworkStorageAuthError = (ResultCode)(-234160110);
        public const ResultCode CredentialsError = (ResultCode)(-234160108);
        public const ResultCode InvalidSource = (ResultCode)(-234160107);

        public const ResultCode StorageWriteError = (ResultCode)(-234160096);
        public const ResultCode DamagedItemsCountExceeded = (ResultCode)(-234160095);
        public const ResultCode WriteFilesBackupError = (ResultCode)(-234160094);
        public const ResultCode BackupStatusUpdateError = (ResultCode)(-234160093);

        public const ResultCode StorageReadError = (ResultCode)(-234160092);
        public const ResultCode ZipArchiveOpenError = (ResultCode)(-234160091);
        public const ResultCode ZipEntryOpenError = (ResultCode)(-234160090);
        public const ResultCode ZipEntryReadError = (ResultCode)(-234160089);
    }

    /// <summary>
    /// The storage result codes that BackupTaskInfoViewModel shows as storage errors: each is the code
    /// that BackupErrorExtensions.ToBackupError maps to the same storage error.
    /// </summary>
    public static class UIErrors
    {
        public const ResultCode Error_FTP_NotFound = ResultCode.ePathNotFound;
        public const ResultCode Error_Path_Invalid = (ResultCode)(-234160126);
        public const ResultCode Error_FTP_CanNotOpen = (ResultCode)(-234160125);
        public const ResultCode ERROR_DISK_FULL = ResultCode.eOutOfSpace;
    }
}
