/*
 * Wraps IStorageManager for listing, connecting, removing and checking storages and for stopping
 * authorization. It converts native result codes to BackupError and maps a few of them to more
 * specific errors. Listed StorageInfo records become Storage objects through a StorageFactory
 * obtained from the injected delegate.
 */
namespace NorveVia.Kis.UI.Backup.Models.Storages;

using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using Services.Storages;

public sealed class StorageRepository
{
    private readonly ComponentTracer _tracer;
    private readonly IStorageManager _storageManager;
    private readonly Func<StorageFactory> _storageFactory;

    public StorageRepository(Func<StorageFactory> storageFactory, IStorageManager storageManager)
    {
        _tracer = ComponentTracer.Get("Backup", this, false);
        _storageFactory = Guard.EnsureArgumentIsNotNull(storageFactory);
        _storageManager = Guard.EnsureArgumentIsNotNull(storageManager);

        // Read once at construction; the value stays fixed for the repository's lifetime.
        DefaultOnlineStorageType = _storageManager.GetDefaultOnlineStorageType();
        TraceInformation("The default online storage type has been defined. This is a " +
                         DefaultOnlineStorageType);
    }

    public StorageType DefaultOnlineStorageType { get; }
    public IReadOnlyCollection<Storage> GetStoragesList()
    {
        TraceInformation("Trying to get storages");

        var ekaStorages = _storageManager.GetStoragesList();
        TraceInformation($"{ekaStorages.Count} storage(s) retrieved");

        // The delegate is invoked once per record, and each call builds new Storage objects, so
        // callers matching storages across calls must use Equals or StorageComparer rather than
        // references.
        return ekaStorages.Select(info => _storageFactory().Create(info)).ToList();
    }

    public BackupError ConnectExistingStorage(string path, StorageType type, StorageAccessSettings accessSettings)
    {
        // The path may be blank only for online storage types; a null access settings object is
        // replaced by a default one.
        Guard.Argument(!string.IsNullOrWhiteSpace(path) || type.IsOnlineStorage());
        var accessSettings2 = accessSettings ?? new StorageAccessSettings();
        
        TraceInformation($"Trying to connect a storage. Type={type}, Path={path}");
        var result = _storageManager.AddStorage(
                type,
                BackupStorageLocation.NormalizeStoragePath(path, type),
                accessSettings2,
                true,
                out _).ToBackupError();
        
        // A StorageExists result is reported as StorageAlreadyConnected; every other result passes
        // through unchanged.
        var error = result == BackupError.StorageExists ? BackupError.StorageAlreadyConnected : result;
        TraceInformation("The storage connection is completed. Path=" + path, error);

        return error;
    }

    public BackupError Remove(Storage storage, bool removeData = true)
    {
        Guard.ArgumentIsNotNull(storage, "storage must not be null");
        
        TraceInformation($"Trying to remove storage {(removeData ? "with" : "without")} data. Id={storage.StorageId}, Name={storage.Name}");
        // State is set to Deleted before the manager call, which swaps the strategy and makes the
        // storage count as dummy, so StorageOpener skips native closes during removal. On failure
        // the earlier State is restored, which builds a fresh strategy for it.
        var initialState = storage.State;
        storage.State = State.Deleted;

        var error = _storageManager.RemoveStorage(storage.StorageId, removeData).ToBackupError();
        TraceInformation($"Storage {storage.StorageId} deletion completed", error);
        if (error != BackupError.Ok)
        {
            storage.State = initialState;
        }

        return error;
    }
    
    public BackupError CheckAccess(string path, StorageType type, StorageAccessSettings accessSettings)
    {
        Guard.Argument(!string.IsNullOrWhiteSpace(path) || type.IsOnlineStorage());
        var passwordToUseMasterPwd = accessSettings ?? new StorageAccessSettings();
        
        TraceInformation($"Trying to check access to the storage. Path={path}, Type={type}");
        var result = _storageManager.CheckForStorage(
            type,
            BackupStorageLocation.NormalizeStoragePath(path, type),
            passwordToUseMasterPwd,
            out var existenceStatus
        ).ToBackupError();
        
        TraceInformation($"Access to the storage [{path}] is checked. Storage exists: {existenceStatus}", result);
        // Folds the existence flag into the result: Ok with an existing storage becomes
        // StorageExists, Ok without one stays Ok, and errors pass through unchanged.
        return result == BackupError.Ok && existenceStatus ? BackupError.StorageExists : result;
    }

    public BackupError StopOnlineAuthorization()
    {
        TraceInformation("Trying to stop online authorization for empty storage");

        // Uses an empty id rather than a storage's StorageId, unlike Storage.StopAuthorization.
        var emptyStorageId = string.Empty;
        var result = _storageManager.StopAuthorization(emptyStorageId);

        TraceInformation("Stop authorization for empty online storage is done", result);
        return result.ToBackupError();
    }

    private void TraceInformation(string message)                           => _tracer.TraceInformation(message);
    private void TraceInformation(string message, ResultCode resultCode)    => _tracer.TraceInformation($"{message}. Result code = {resultCode}");
    private void TraceInformation(string message, BackupError error)        => _tracer.TraceInformation($"{message}. BackupError = {error}");
}
