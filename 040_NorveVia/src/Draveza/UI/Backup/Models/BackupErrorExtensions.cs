/*
 * Translates native ResultCode values into BackupError values, and BackupError values into
 * OnlineStorageState for online-storage display, so a native code can be chained through both
 * conversions. Neither method throws on an unmatched input: each logs a warning through the shared
 * "Backup" tracer and returns a fallback, Undefined or Unknown, so callers must treat those
 * fallbacks as failures.
 */
using NorveVia.Kis.UI.Backup.Services.Storages;
using System.Collections.Concurrent;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Log;

using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Services.Storages;
namespace NorveVia.Kis.UI.Backup.Models
{
    public static class BackupErrorExtensions
    {
        /// <summary>
        /// Only six BackupError values have an online state here; every other error, including the
        /// storage read and write errors, reaches the warning and yields Undefined.
        /// </summary>
        public static OnlineStorageState ToOnlineStorageState(this BackupError error)
        {
            switch (error)
            {
                case BackupError.Ok:
                    return OnlineStorageState.SuccessfullyLoaded;
                case BackupError.NetworkNotAvailable:
                    return OnlineStorageState.NoNetworkConnection;
                case BackupError.OnlineStorageAuthError:
                    return OnlineStorageState.NotAuthorized;
                case BackupError.OutOfSpace:
                    return OnlineStorageState.OutOfSpace;
                case BackupError.StorageCannotOpen:
                    return OnlineStorageState.BackupServiceNotAvailable;
                case BackupError.OperationCancelled:
                    return OnlineStorageState.NotAuthorized;
            }

            _tracer.TraceWarning($"Operation failed with {nameof(ResultCode)} = {error}");
            return OnlineStorageState.Undefined;
        }

        /// <summary>
        /// Matching runs in two switches: the first holds backup-specific codes written as negative
        /// literals, the second holds general platform codes, and the first case that matches
        /// returns. Several codes can share one result, so the mapping cannot be reversed to
        /// recover the original code.
        /// </summary>
        public static BackupError ToBackupError(this ResultCode error)
        {
            switch (error)
            {
                case ResultCode.sOk:
                    return BackupError.Ok;
                // eFail is mapped explicitly, so it returns Unknown without a warning, while any
                // unmatched code also returns Unknown but is logged first.
                case ResultCode.eFail:
                    return BackupError.Unknown;
                case (ResultCode)(-234160126):
                    return BackupError.StoragePathInvalid;
                case (ResultCode)(-234160124):
                    return BackupError.StorageExists;
                case (ResultCode)(-234160121):
                    return BackupError.StorageBusy;
                case (ResultCode)(-234160112):
                    return BackupError.NetworkNotAvailable;
                case (ResultCode)(-234160125):
                    return BackupError.StorageCannotOpen;
                case (ResultCode)(-234160111):
                    return BackupError.OnlineStorageAuthError;
                case (ResultCode)(-234160110):
                    return BackupError.NetworkStorageAuthError;
                case (ResultCode)(-234160108):
                    return BackupError.InvalidPassword;
                // Four codes in a row all collapse into StorageWriteError, and the next four into
                // StorageReadError, so callers cannot tell which of them occurred.
                case (ResultCode)(-234160096):
                case (ResultCode)(-234160095):
                case (ResultCode)(-234160094):
                case (ResultCode)(-234160093):
                    return BackupError.StorageWriteError;
                case (ResultCode)(-234160092):
                case (ResultCode)(-234160091):
                case (ResultCode)(-234160090):
                case (ResultCode)(-234160089):
                    return BackupError.StorageReadError;
                case (ResultCode)(-234160088):
                    return BackupError.LocalFileReadError;
                case (ResultCode)(-234160087):
                    return BackupError.LocalFileWriteError;
                case (ResultCode)(-234160107):
                    return BackupError.NotValidBackupSource;
                case (ResultCode)(-234160106):
                    return BackupError.FunctionalityNotAvailable;
                case (ResultCode)(-234160105):
                    return BackupError.OnlineBackupProviderNotAvailable;
                case (ResultCode)(-234160104):
                    return BackupError.OnlineBackupNotEnoughSpace;
                case (ResultCode)(-234160122):
                    return BackupError.BackupDbError;
                case (ResultCode)(-234160123):
                    return BackupError.UnsupportedStorageVersion;
                case (ResultCode)(-234160127):
                    return BackupError.StoragesDatabaseError;
            }

            // Reached only when no backup-specific code matched, and it covers the general
            // platform codes.
            switch (error)
            {
	            case ResultCode.ePathNotFound:
		            return BackupError.StorageNotFound;
	            case ResultCode.eAccessDenied:
		            return BackupError.AccessDenied;
	            case ResultCode.eOutOfSpace:
		            return BackupError.OutOfSpace;
	            case ResultCode.eOperationCanceled:
		            return BackupError.OperationCancelled;
	            case ResultCode.ResultFileAlreadyExists:
	            // Two different codes, one named and one a literal, both yield FileExists.
	            case (ResultCode)(-2147417851):
		            return BackupError.FileExists;
	            case ResultCode.ResultAuthenticationFailed:
		            return BackupError.LogonFailed;
            }
            
            // The warning is the only record of the unmatched code, because the caller receives
            // just Unknown.
            _tracer.TraceWarning($"Operation failed with {nameof(ResultCode)} = {error}");

            return BackupError.Unknown;
        }

        /// <summary>
        /// Created once for the class and shared by both conversion methods.
        /// </summary>
        static readonly ComponentTracer _tracer = ComponentTracer.Get("Backup");
    }
}
