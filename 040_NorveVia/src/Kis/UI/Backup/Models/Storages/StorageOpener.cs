/*
 * Reference-counts opens of one storage under a lock. The first Open calls the plain or
 * password-checking open on EkaStorage, and later calls only raise the counter. Each successful
 * result carries OnCloseRequest, which lowers the counter and closes the storage on the last
 * release. A password request against an already open storage closes it and reopens it with the
 * check.
 */
namespace NorveVia.Kis.UI.Backup.Models.Storages;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

/// <summary>
///     Класс для открытия хранилища
/// </summary>
public sealed class StorageOpener
{
    private readonly object _locker = new();
    private readonly Storage _storage;
    /// <summary>
    /// Number of outstanding successful opens; e.g. three opens give 3, and releases take it to 2,
    /// then 1, then close the storage.
    /// </summary>
    private int _storageOpenCounter;

    public StorageOpener(Storage storage)
    {
        _storage = Guard.EnsureArgumentIsNotNull(storage);
        Tracer = ComponentTracer.Get("Backup", this, false);
    }

    private ComponentTracer Tracer { get; }

    public OpenStorageStatus Open(bool shouldAskPassword = false)
    {
        lock (_locker)
        {
            TraceInformation($"The request to open the storage " + (shouldAskPassword ? "with" : "without") + " password has been triggered");
            // Already open: without a password request the counter simply rises; with one, a
            // failed check returns the error and leaves the counter unchanged.
            if (_storageOpenCounter > 0)
            {
                TraceInformation($"The storage has already been opened {_storageOpenCounter} times");
                if (shouldAskPassword)
                {
                    var checkResult = CheckAccess();
                    if (checkResult != ResultCode.sOk)
                    {
                        TraceInformation($"Couldn't open the vault, ResultCode={checkResult}");
                        return new OpenStorageStatus(checkResult);
                    }
                }

                _storageOpenCounter++;
                TraceInformation($"The vault was opened, StorageOpenCounter={_storageOpenCounter}");
                return new OpenStorageStatus(OnCloseRequest);
            }

            TraceInformation($"The storage was not open");
            // On failure the counter stays 0, so the next Open tries the native open again.
            var openResult = OpenStorage(shouldAskPassword);
            if (openResult == ResultCode.sOk)
            {
                _storageOpenCounter++;
                return new OpenStorageStatus(OnCloseRequest);
            }

            return new OpenStorageStatus(openResult);
        }
    }


    /// <summary>
    /// The storage is closed first so the password-checking open really runs; if that fails, it is
    /// reopened without a password so existing holders keep an open storage. If closing fails or
    /// the storage is a dummy, ArchivePasswordIncorrect is returned without any open attempt.
    /// </summary>
    private ResultCode CheckAccess()
    {
        TraceInformation("Trying to check password of the storage");

        if (CloseStorage())
        {
            var result = OpenStorage(true);
            if (result != ResultCode.sOk)
            {
                TraceInformation("Password is incorrect, reopen storage");
                OpenStorage(false);
            }

            return result;
        }

        return unchecked((ResultCode)ResultCodeValue.ArchivePasswordIncorrect);
    }

    private void OnCloseRequest()
    {
        lock (_locker)
        {
            // On the last release the counter drops only when the close succeeds, so a failed
            // close leaves it at 1; for a dummy storage, CloseStorage has already reset it to 0.
            if (_storageOpenCounter == 1)
            {
                TraceInformation("The last storage is being closed");

                if (CloseStorage())
                {
                    _storageOpenCounter--;
                    TraceInformation("The last storage is closed");
                }
                else
                {
                    TraceInformation($"Closing the storage was an error");
                }
            }
            else
            {
                _storageOpenCounter--;
                TraceInformation($"Reducing the storage counter, StorageOpenCounter={_storageOpenCounter}");
            }
        }
    }

    private ResultCode OpenStorage(bool shouldAskPassword)
    {
        TraceInformation("Trying to open the storage");
        // EkaStorage comes from the storage's current strategy, so the opener follows State
        // changes.
        var result = shouldAskPassword ? _storage.EkaStorage.OpenWithPasswordCheck() : _storage.EkaStorage.Open();
        TraceInformation($"The storage was open, Result code = {result}");

        return result;
    }

    private bool CloseStorage()
    {
        if (_storage.IsDummyStorage())
        {
            TraceInformation("Skip closing dummy storage and reset open count");
            _storageOpenCounter = 0;
            return false;
        }
        TraceInformation("Trying to close the storage");
        var isStorageClosed = _storage.EkaStorage.Close();

        return isStorageClosed;
    }

    private void TraceInformation(string message) => Tracer.TraceInformation($"{message}. [{_storage}]");
}
