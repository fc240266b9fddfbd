/*
 * Result codes for backup storage operations. Ok is zero, and the failures are grouped by area:
 * storage lookup, access, network, authentication, space, cancellation and password, read and
 * write, backup validity, online providers, database and logon. The explicit numbers keep each
 * code stable if members are reordered.
 */
namespace NorveVia.Pure.RestoreTool.Services
{
  public enum BackupError
  {
    Ok = 0,
    Unknown = 1,

    StorageNotFound = 2,
    StorageExists = 3,
    StorageAlreadyConnected = 4,

    StoragePathInvalid = 5,
    AccessDenied = 6,
    StorageBusy = 7,

    NetworkNotAvailable = 8,
    StorageCannotOpen = 9,

    OnlineStorageAuthError = 10,
    NetworkStorageAuthError = 11,

    OutOfSpace = 12,
    OperationCancelled = 13,
    InvalidPassword = 14,

    StorageWriteError = 15,
    StorageReadError = 16,
    LocalFileReadError = 17,
    LocalFileWriteError = 18,

    FileExists = 19,

    NotValidBackupSource = 20,

    FunctionalityNotAvailable = 21,

    OnlineBackupProviderNotAvailable = 22,
    OnlineBackupNotEnoughSpace = 23,

    BackupDbError = 24,
    UnsupportedStorageVersion = 25,

    LogonFailed = 26,
  }
}
