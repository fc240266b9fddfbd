/*
 * Builds the list of backup storages shown in the backup wizard and keeps it current. While
 * activated, it listens to drive-list changes, temporary-storage additions and storage-manager
 * events, and each of them, like activation itself, calls the base UpdateStoragesAsync.
 * GetInternalStorages merges the real stored storages with the temporary ones and makes sure an
 * online storage is present. It then adds an empty storage for each drive that lacks a usable
 * default Backup folder and drops fixed storages whose drive is no longer listed. Every step is
 * written into a single trace message.
 */
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Tracing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.Storages.Providers;

/// <summary>
/// Провайдер хранения для мастера резервного копирования
/// </summary>
public sealed class BackupTaskWizardStorageProvider : BackupStorageProviderBase, IEntityStateObserver
{
    private readonly DriveListWatcher _driveListWatcher;
    private readonly TemporaryStorageProvider _temporaryStoragesProvider;
    private readonly StorageManagerEventsSubscription _storageManagerEvents;

    /// <inheritdoc cref="BackupStorageProviderBase"/>
    public BackupTaskWizardStorageProvider(
        Func<StorageRepository> storageRepository,
        Func<StorageFactory> storageFactory,
        StorageManagerEventsSubscription eventsSubscription,
        DriveListWatcher driveListWatcher,
        TemporaryStorageProvider temporaryStoragesProvider)
        : base(storageRepository, storageFactory)
    {
        _driveListWatcher = Guard.EnsureArgumentIsNotNull(driveListWatcher);
        _temporaryStoragesProvider = Guard.EnsureArgumentIsNotNull(temporaryStoragesProvider);
        _storageManagerEvents = Guard.EnsureArgumentIsNotNull(eventsSubscription);
    }
    
    /// <summary>
    /// Each call adds the event handlers again, so Activate must be paired with Deactivate to avoid
    /// handling each event twice.
    /// </summary>
    public void Activate()
    {
        _driveListWatcher.RegisterObserver(this);
        _temporaryStoragesProvider.Changed += TemporaryStoragesProviderChanged;

        _storageManagerEvents.OnStorageAddedEvent += OnStorageAdded;
        _storageManagerEvents.OnStorageDeletedEvent += OnStorageDeleted;
        _storageManagerEvents.OnStorageUpdatedEvent += OnStorageUpdated;
        _storageManagerEvents.OnStorageListChangedEvent += OnStorageListChanged;
        
        // Обновляем начальное состояние
        UpdateStoragesAsync();
    }

    public void Deactivate()
    {
        _driveListWatcher.UnregisterObserver(this);
        _temporaryStoragesProvider.Changed -= TemporaryStoragesProviderChanged;

        _storageManagerEvents.OnStorageAddedEvent -= OnStorageAdded;
        _storageManagerEvents.OnStorageDeletedEvent -= OnStorageDeleted;
        _storageManagerEvents.OnStorageUpdatedEvent -= OnStorageUpdated;
        _storageManagerEvents.OnStorageListChangedEvent -= OnStorageListChanged;
    }
    
    void IEntityStateObserver.UpdateState() => UpdateStoragesAsync();

    /// <inheritdoc cref="BackupStorageProviderBase.GetInternalStorages"/>
    protected override List<Storage> GetInternalStorages()
    {
        var sb = new StringBuilder();

        sb.AppendLine("Get storages for wizard");
        // Only storages in State.Real are taken from the base list.
        var storages = base.GetInternalStorages().Where(s => s.State == State.Real).ToList();
        LogStorages("Existing storages", storages);
        
        // A temporary storage that matches an existing one by location and state is skipped, so it
        // is not listed twice.
        var temporaryStorages = _temporaryStoragesProvider.TemporaryStorages.Except(storages, StorageComparer.ByLocationAndState).ToList();
        storages.AddRange(temporaryStorages);
        LogStorages("Temporary storages", temporaryStorages);
        
        if (storages.None(storage => storage.IsOnlineStorage())) // Если нет онлайн-хранилища, то добавляем его
        {
            storages.Add(StorageFactory.CreateEmptyOnlineStorage());
        }

        var listWatcherDrives = _driveListWatcher.Drives;

        var driveEntries = new List<IDriveInfo>();
        foreach (var drive in listWatcherDrives)
        {
            var driveStorages = storages
                .Where(storage => IsDefaultStorageOnDrive(storage, drive))
                .ToList();

            // A drive gets an empty storage when no storage points to its default Backup folder,
            // or when every storage that does is disconnected. Example: drive D:, whose only
            // D:\Backup storage is Disconnected, still gets a new empty entry.
            if (driveStorages.Count == 0 || driveStorages.All(s => s.State == State.Disconnected))
            {
                driveEntries.Add(drive);
            }
        }
        var driveStorages2 = driveEntries
            .Select(StorageFactory.CreateEmpty)
            .ToList();
        LogStorages("From OS storages", driveStorages2);
        storages.AddRange(driveStorages2);
        
        LogStorages("Storages before delete missing local drives", storages);

        {
            // Fixed storages whose root folder matches none of the listed drive roots, compared
            // with DirectoryNameComparer, are removed; storages of other kinds stay even when
            // their drive is missing.
            var missingDriveNames = storages
                .Where(storage => storage.IsFixedStorage())
                .Select(storage => storage.RootFolder)
                .Except(listWatcherDrives.Select(driveInfo => driveInfo.RootDirectory),
                    DirectoryNameComparer.Instance
                )
                .ToList();
            storages.RemoveAll(storage => missingDriveNames.Contains(storage.RootFolder, DirectoryNameComparer.Instance));
            
            sb.AppendLine($"MissingDriveNames: {missingDriveNames.Dump()}");
        }
        
        LogStorages("Result storages", storages);
        
        Tracer.TraceInformation(sb.ToString());
        return storages;

        void LogStorages(string caption, List<Storage> storages)
        {
            if (storages.Count == 0)
            {
                sb.AppendLine($"{caption} is empty");
            }
            else
            {
                // Each storage is logged as Type#Location followed by the first four characters of
                // StorageId, as a short tag.
                sb.AppendLine($"{caption}. {storages.Select(s => $"{s.Type}#{s.Location}#{s.StorageId.Substring(0, 4)}").Dump()}");
            }
        }
    }
    
    /// <summary>
    /// Compares the storage location, ignoring case, with the Backup folder at the drive root; for
    /// example, D:\ gives D:\Backup. For local storages the root is first passed through
    /// LongPath.TryExpandSubstitutedPath.
    /// </summary>
    private bool IsDefaultStorageOnDrive(Storage storage, IDriveInfo drive)
    {
        var rootDirectory = drive.RootDirectory;

        if (storage.IsLocalStorage())
        {
            rootDirectory = LongPath.TryExpandSubstitutedPath(rootDirectory);
        }
        var backupDirectory = LongPath.Combine(rootDirectory, "Backup");
        
        return storage.Location.Equals(backupDirectory, StringComparison.OrdinalIgnoreCase);
    }
    
    private void TemporaryStoragesProviderChanged(object? sender, EventArgs e) => UpdateStoragesAsync();
}
