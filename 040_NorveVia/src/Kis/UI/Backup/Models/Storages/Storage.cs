/*
 * Wraps one StorageInfo record and hands nearly every operation to an IStorageStrategy chosen by
 * the current State. Each State change asks the StrategyFactory, which the constructor builds from
 * this instance, for a fresh strategy, so EkaStorage and all delegating calls follow the state.
 * Info, Error and the three space figures form the shared model state. SetInfo, SetError and
 * SetStorageSize update that state and raise DataChanged or SizeChanged. A StorageOpener is
 * created last and keeps a reference back to reach EkaStorage.
 */
namespace NorveVia.Kis.UI.Backup.Models.Storages;

using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using Services.Storages;
using Strategies;
using NorveVia.UI.Framework.Services;

public sealed class Storage : IEntityStateObserver
{
    private readonly StorageOpener _storageOpener;
    private readonly IStorageManager _storageManager;
    private readonly StorageRepository _storageRepository;
    private readonly StrategyFactory _strategyFactory;
    /// <summary>
    /// Null until the first State assignment in the constructor; every delegating member assumes it
    /// is set.
    /// </summary>
    private IStorageStrategy _strategy;
    private State _state;

    /// <summary>
    /// The steps run in a fixed order. The tracer exists before SetInfo because SetError traces,
    /// and tracing formats ToString, which reads Info. The initial error is converted from the
    /// info's LastError code. Assigning State then creates the first strategy, and the opener is
    /// built last.
    /// </summary>
    public Storage(
        Func<Storage, StrategyFactory> strategyFactoryFactory,
        StorageInfo info, State state,
        StorageRepository storageRepository,
        IStorageManager storageManager
    )
    {
        _storageManager = Guard.EnsureArgumentIsNotNull(storageManager);
        _storageRepository = Guard.EnsureArgumentIsNotNull(storageRepository);
        _strategyFactory = Guard.EnsureArgumentIsNotNull(strategyFactoryFactory)(this);
        Guard.ArgumentIsNotNull(info);
        // The hash in the tracer name is computed once from the initial info, so the tag stays the
        // same even if Info or Location later change.
        Tracer = ComponentTracer.Get("Backup", $"Storage [{GetHashCode(info)}]");

        SetInfo(info, ((ResultCode)info.LastError).ToBackupError());
        State = state;
        _storageOpener = new StorageOpener(this);
    }

    public event EventHandler DataChanged = EmptyDelegate.For<EventHandler>();
    public event EventHandler SizeChanged = EmptyDelegate.For<EventHandler>();

    public StorageInfo Info { get; private set; }
    public IStorage EkaStorage => _strategy.GetEkaStorage();

    public State State
    {
        get => _state;
        set
        {
            // The null check makes the first assignment build a strategy even when the value
            // equals the default _state; later, assigning the same state keeps the existing
            // strategy and writes no trace.
            if (_strategy != null && _state == value)
            {
                return;
            }

            TraceInformation($"State was changed: old value = {_state}, new value = {value}");
            _state = value;
            // Any other change replaces the strategy, e.g. Creating to Real in
            // ActivateOnlineStorage, or Real to Deleted while StorageRepository.Remove runs.
            UpdateStrategy(_state);
        }
    }

    public string StorageId => Info.Guid;

    public string Location
    {
        get => Info.RootFolder;
        set => Info.RootFolder = value;
    }

    public string Name
    {
        get => Info.Name;
        set => Info.Name = value;
    }

    public StorageType Type => Info.StorageType;
    public StorageBackupSettings BackupSettings => Info.BackupSettings;

    public StorageAccessSettings AccessSettings
    {
        get => Info.AccessSettings;
        set => Info.AccessSettings = value;
    }

    public ulong StorageSpace { get; private set; }
    public ulong FreeSpace { get; private set; }
    public ulong TotalSpace { get; private set; }
    public string RootFolder => BackupStorageLocation.GetRootFolder(Location, Type);

    public BackupError Error { get; private set; }
    public OnlineStorageStatus OnlineStorageStatus => Info.OnlineStorageStatus;
    public bool IsPaswordProtected => Info.BackupSettings.EncryptionType != StorageEncryptionType.None;

    public override string ToString() => $"Id={StorageId}, Type={Type}, State={State}, Name={Name}, Location={Location}, HashCode={GetHashCode()}";

    public BackupError UpdateStorageInfo()
    {
        TraceInformation("Trying to update storage info.");
        return _strategy.UpdateStorageInfo();
    }

    public void RemoveBackupDataFromStorage(string backupId)
    {
        TraceInformation($"Trying to remove backup data from storage. BackupId = {backupId}");
        _strategy.RemoveBackupDataFromStorage(backupId);
    }

    public OpenStorageStatus StartAccess(bool shouldAskPassword)
    {
        TraceInformation($"Start {(shouldAskPassword ? "protected" : "unprotected")} access to storage");
        return _strategy.StartAccess(shouldAskPassword);
    }

    public BackupError GetSnapshotView(string backupId, DateTime snapshotDateTime, out ISnapshotView snapshot)
    {
        TraceInformation($"Trying to get snapshot at [{snapshotDateTime}] of backup [{backupId}] from storage");
        return _strategy.GetSnapshotView(backupId, snapshotDateTime, out snapshot);
    }

    public BackupError GetSnapshots(string backupId, out IReadOnlyCollection<DateTime> snapshots)
    {
        TraceInformation("Trying to get snapshots from storage");
        return _strategy.GetSnapshots(backupId, out snapshots);
    }

    public bool CopyRestoreUtility()
    {
        TraceInformation("Trying to copy Restore Utility");
        return _strategy.CopyRestoreUtility();
    }

    public BackupError Cleanup(DateTime cleanupTime, uint leftVersions, bool removeDeleted, bool preview, out ulong cleanedSize)
    {
        TraceInformation("Trying to cleanup the storage");
        return _strategy.Cleanup(cleanupTime, leftVersions, removeDeleted, preview, out cleanedSize);
    }

    /// <summary>
    /// On success the info is refreshed and that refresh result is returned instead, so a
    /// successful authorization can still yield a non-Ok error from UpdateStorageInfo.
    /// </summary>
    public BackupError Authorize()
    {
        TraceInformation("Trying to authorize the storage");
        var result = _strategy.Authorize();
        
        TraceInformation("Storage was authorized", result);
        return result == BackupError.Ok ? UpdateStorageInfo() : result;
    }

    /// <summary>
    /// Goes to the storage manager directly with StorageId rather than through the strategy, so it
    /// behaves the same in every State.
    /// </summary>
    public BackupError StopAuthorization()
    {
        TraceInformation("Trying to stop authorize the storage");
        var result = _storageManager.StopAuthorization(StorageId);
            
        TraceInformation("The stop authorization of the storage is completed", result);
        return result.ToBackupError();
    }

    public IReadOnlyCollection<BackupInfo> GetEkaBackupTasks()
    {
        TraceInformation("Trying to get a list of backup tasks");
        return _strategy.GetEkaBackupTasks();
    }

    public void RenameBackup(string backupId, string backupName)
    {
        TraceInformation($"Trying to rename backup task. BackupId = {backupId}, new name = {backupName}");
        _strategy.RenameBackup(backupId, backupName);
    }

    public bool HasDataForRestore(string backupId)
    {
        TraceInformation($"Trying to determine if there are any recovery data. BackupId = {backupId}");
        return _strategy.HasDataForRestore(backupId);
    }

    public BackupError RestoreFile(string backupId, string filename, string path, DateTime snapshot)
    {
        TraceInformation($"Trying to restore the file: {filename} to {path}");
        return _strategy.RestoreFile(backupId, filename, path, snapshot);
    }

    public BackupError GetLatestBackupSize(string backupId, out ulong size)
    {
        TraceInformation($"Trying to get latest backup size. BackupId = {backupId}");
        return _strategy.GetLatestBackupSize(backupId, out size);
    }

    public BackupError GetFileHistory(string backupId, string filename,
        out IReadOnlyCollection<FileHistoryEntry> fileHistory)
    {
        TraceInformation($"Trying to get file history in Backup=[{backupId}] for '{filename}'");

        return _strategy.GetFileHistory(backupId, filename, out fileHistory);
    }

    /// <summary>
    /// Only valid while State is Creating. On success the new info is stored, and Ok clears the
    /// error, before State moves to Real and swaps the strategy; on failure only the error is
    /// recorded and State stays Creating.
    /// </summary>
    public BackupError ActivateOnlineStorage()
    {
        Guard.Assert(State == State.Creating);

        var result = _strategy.ActivateOnlineStorage(out var info);
        if (result == BackupError.Ok)
        {
            Guard.IsNotNull(info);
            SetInfo(info, result);
            State = State.Real;
        }
        else
        {
            SetError(result);
        }

        return result;
    }

    /// <summary>
    /// Info is replaced before SetError runs because an Ok error writes StorageState on the new
    /// Info. DataChanged is raised here every time, and SetError raises it once more when the error
    /// actually changes, so listeners can get two notifications from one call. The trace is skipped
    /// on the constructor call, when Info is still null.
    /// </summary>
    public void SetInfo(StorageInfo info, BackupError error)
    {
        if (Info != null)
        {
            TraceInformation($"Set storage info for storage {info.Guid}. Error = {error}");
        }

        Info = info;
        SetError(error);
        DataChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Repeating the current error does nothing. Switching to Ok also marks the info Active; any
    /// other error leaves StorageState as it was.
    /// </summary>
    public void SetError(BackupError error)
    {
        if (Error == error) return;
        TraceInformation($"Set storage error {error}");

        Error = error;
        if (Error == BackupError.Ok)
        {
            Info.StorageState = StorageState.Active;
        }

        DataChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// SizeChanged fires only when at least one of used, free or total space differs from the
    /// stored values; a second call with identical figures returns early.
    /// </summary>
    public void SetStorageSize(StorageSize storageSize)
    {
        if (StorageSpace == storageSize.DataSize && FreeSpace == storageSize.FreeSize &&
            TotalSpace == storageSize.TotalSize) return;

        TraceInformation(
            $"The storage size has been changed. Free={storageSize.FreeSize}, Total={storageSize.TotalSize}, Used={storageSize.DataSize}");

        StorageSpace = storageSize.DataSize;
        FreeSpace = storageSize.FreeSize;
        TotalSpace = storageSize.TotalSize;

        SizeChanged(this, EventArgs.Empty);
    }

    public BackupError ApplyStorageInfo()
    {
        TraceInformation("Trying to apply storage info");
        return _strategy.ApplyStorageInfo();
    }

    public string ConvertToFtpLocation()
    {
        TraceInformation($"Converting {Location} to ftp");
        // A bare host or path without a scheme is given the ftp scheme; a path UriBuilder cannot
        // parse throws UriFormatException.
        var builder = new UriBuilder(Location.Contains(Uri.SchemeDelimiter) ? Location : Uri.UriSchemeFtp + Uri.SchemeDelimiter + Location);
        var result = builder.ToString();
        TraceInformation($"Result of converting is {result}");

        return result;
    }

    /// <summary>
    /// Refreshes through the current strategy and discards the returned error.
    /// </summary>
    public void UpdateState()
    {
        UpdateStorageInfo();
    }

    /// <summary>
    /// Reference equality short-circuits; otherwise the ids must match ignoring case, the types
    /// must match, and Location must match exactly by ordinal comparison, which is stricter than
    /// the case-insensitive location match in StorageComparer.Instance.
    /// </summary>
    public override bool Equals(object obj) => 
        obj is Storage s && (ReferenceEquals(this, s) || StorageId.Equals(s.StorageId, StringComparison.OrdinalIgnoreCase) && Type == s.Type &&
                             string.Equals(Location, s.Location, StringComparison.Ordinal));

    /// <summary>
    /// Built from the same id, type and root folder that Equals compares. Location writes into
    /// Info.RootFolder, so changing Location or Info changes the hash; a storage must not be
    /// changed while it is a key in a hashed set or dictionary.
    /// </summary>
    public override int GetHashCode() => GetHashCode(Info);
    
    private ComponentTracer Tracer { get; }
    private void TraceInformation(string message, ResultCode resultCode) => TraceInformation($"{message}. Result code = {resultCode}");
    private void TraceInformation(string message, BackupError error) => TraceInformation($"{message}. BackupError = {error}");
    private void TraceInformation(string message) => Tracer.TraceInformation($"{message}. [{ToString()}]");
    private void UpdateStrategy(State state)                                => _strategy = _strategyFactory.Create(state);
    /// <summary>
    /// A null Guid hashes as 0 instead of being passed to the comparer.
    /// </summary>
    private int GetHashCode(StorageInfo storageInfo)                        => HashCode.Combine(storageInfo.Guid == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(storageInfo.Guid), storageInfo.StorageType,  storageInfo.RootFolder);
}
