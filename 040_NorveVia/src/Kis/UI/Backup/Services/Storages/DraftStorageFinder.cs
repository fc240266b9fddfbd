/*
 * Builds the storage object a backup draft should use. GetOrCreateStorage tries sources in a fixed
 * order: a registered storage matched by id, then one matched by location, then a new empty online
 * storage, then a network storage built from the draft's credentials, and finally a local or USB
 * storage. Whichever storage is picked, the draft's history limits are copied onto it. Registered
 * storages come from the lazily created provider, and new ones come from the lazily created
 * factory; neither is resolved before it is first needed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.Services.Storages
{
    /// <summary>
    /// Resolves the storage for a backup draft, reusing a registered storage where possible and
    /// otherwise building an empty one.
    /// </summary>
    public sealed class DraftStorageFinder
    {
        private readonly Lazy<BackupStorageProvider> _storageProvider;
        private readonly IDrivesInfoProvider _drivesInfoProvider;
        private readonly Lazy<StorageFactory> _storageFactory;

        public DraftStorageFinder(Lazy<StorageFactory> storageFactory, Lazy<BackupStorageProvider> storageProvider, IDrivesInfoProvider drivesInfoProvider)
        {
            _storageFactory = Guard.EnsureArgumentIsNotNull(storageFactory);
            _storageProvider = Guard.EnsureArgumentIsNotNull(storageProvider);
            _drivesInfoProvider = Guard.EnsureArgumentIsNotNull(drivesInfoProvider);
            Tracer = ComponentTracer.Get("Backup", this);
        }

        private ComponentTracer Tracer { get; }

        public Storage GetOrCreateStorage(BackupDraftTask draft)
        {
            Tracer.TraceInformation($"Creating a storage by draft. StorageId={draft.StorageId ?? "NULL"}, StorageName={draft.StorageName ?? "NULL"}, StorageLocation ={draft.StorageLocation ?? "NULL"}, StorageType={draft.StorageType}");
            Guard.ArgumentIsNotNull(draft?.Settings);

            // An empty or missing id short-circuits to null before any lookup, so callers must
            // handle a null storage.
            if (string.IsNullOrEmpty(draft.StorageId))
            {
                Tracer.TraceInformation("The storage is not specified in the draft");
                return null;
            }

            // Each step returns null when it does not apply, so the first non-null result wins.
            // The local step ends the chain and builds a storage in both of its branches.
            return InitStorageSettings(
                        TryGetExistingStorage(draft)
                        ?? TryCreateOnlineStorage(draft.StorageType)
                        ?? TryCreateNetworkStorage(draft)
                        ?? TryCreateLocalStorage(draft)
                        , draft.Settings);
        }

        private Storage TryGetExistingStorage(BackupDraftTask draft)
        {
            // Matching by id takes priority; location is only tried when no storage has the
            // draft's id.
            return TryGetExistingStorageById(draft.StorageId) ?? TryGetExistingStorageByLocation(draft.StorageLocation);
        }

        private Storage TryGetExistingStorageById(string storageId)
        {
            Tracer.TraceInformation($"Trying to find the storage by Id: {storageId}");
            // SingleOrDefault throws if two registered storages match the same id ignoring case,
            // rather than picking one.
            var existingStorage = _storageProvider.Value.GetStorages().SingleOrDefault(s => s.StorageId.Equals(storageId, StringComparison.OrdinalIgnoreCase));
            if (existingStorage != null)
            {
                Tracer.TraceInformation($"Draft's storage is exists: {storageId}");
            }

            return existingStorage;
        }

        private Storage TryGetExistingStorageByLocation(string storageLocation)
        {
            Tracer.TraceInformation($"Trying to find the storage by Location: {storageLocation}");
            // Locations are compared with DirectoryNameComparer rather than plain string equality,
            // and more than one match throws.
            var existingStorage = _storageProvider.Value.GetStorages()
                                                  .SingleOrDefault(s => DirectoryNameComparer.Instance.Equals(s.Location, storageLocation));
            if (existingStorage != null)
            {
                Tracer.TraceInformation($"Draft's storage is exists: {storageLocation}");
            }

            return existingStorage;
        }

        private Storage TryCreateOnlineStorage(StorageType storageType)
        {
            // Any type that IsOnlineStorage accepts takes this branch. The draft's location and
            // credentials are not used for online storages.
            if (storageType.IsOnlineStorage())
            {
                Tracer.TraceInformation("Draft's storage is online and does not exist. Create empty online storage");
                return _storageFactory.Value.CreateEmptyOnlineStorage();
            }

            return null;
        }

        private Storage TryCreateNetworkStorage(BackupDraftTask draft)
        {
            Guard.IsNotNull(draft.Settings);
            if (draft.StorageType == StorageType.Network)
            {
                Tracer.TraceInformation($"Draft's storage is network and does not exist. Create empty network storage. Username={draft.Settings.StorageUsername}");
                var accessSettings = new StorageAccessSettings
                {
                    Username = draft.Settings.StorageUsername,
                };
                // The draft's password entries are copied into the access settings' own Password
                // collection.
                accessSettings.Password.AddRange(draft.Settings.StoragePassword);
                return _storageFactory.Value.CreateEmptyNetworkStorage(draft.StorageLocation, accessSettings);
            }

            return null;
        }

        private Storage TryCreateLocalStorage(BackupDraftTask draft)
        {
            Tracer.TraceInformation($"Draft's storage is local and does not exist. We are trying to find the appropriate disk for path={draft.StorageLocation}");
            // Maps a drive to the default backup location for its kind: a fixed drive yields the
            // Local default and a removable drive the Usb default. The throw cannot be reached
            // from the calls below, because only those two drive types are passed in.
            Func<IDriveInfo, string> getRootFolder = drive =>
            {
                var driveName = drive.Name;
                var driveType = drive.DriveType switch
                {
                    DriveType.Fixed => StorageType.Local,
                    DriveType.Removable => StorageType.Usb,
                    _ => throw new UnexpectedValueException(drive.DriveType)
                };

                return BackupStorageLocation.GetDefaultLocation(driveName, driveType);
            };

            // Only fixed and removable drives are considered; network, optical and other drive
            // types never match here.
            var suitableDrives = _drivesInfoProvider.GetDrives()
                                                    .Where(d => d.DriveType.In(DriveType.Fixed, DriveType.Removable))
                                                    .ToList();
            // The draft's location must equal a drive's default backup folder exactly (per
            // DirectoryNameComparer); a subfolder or custom path on that drive does not match.
            var drive = suitableDrives.FirstOrDefault(drive => DirectoryNameComparer.Instance.Equals(getRootFolder(drive), draft.StorageLocation));
            if (drive == null)
            {
                var rootFolders = suitableDrives.Select(drive => getRootFolder(drive)).Join(", ");
                Tracer.TraceInformation($"There is no match among the available disks. Existing root folder: {rootFolders}");
                // When no present drive matches, the storage is still built from the draft's own
                // id, location and type, with a preset LastError and empty backup and access
                // settings, so the draft keeps a storage object even though its disk is absent.
                var storageInfo = new StorageInfo
                {
                    Guid = draft.StorageId,
                    RootFolder = draft.StorageLocation,
                    BackupSettings = new StorageBackupSettings(),
                    StorageType = draft.StorageType,
                    LastError = -234160125,
                    AccessSettings = new StorageAccessSettings()
                };
                return _storageFactory.Value.CreateEmpty(storageInfo);
            }

            Tracer.TraceInformation("We found the appropriate disk. Create empty storage");
            return _storageFactory.Value.CreateEmpty(drive);
        }

        /// <summary>
        /// Overwrites HistoryDays and HistoryDepth on the chosen storage, including a registered
        /// one found by id or location, so the draft's values replace whatever that object held.
        /// </summary>
        private Storage InitStorageSettings(Storage storage, DraftSettings draftSettings)
        {
            storage.BackupSettings.HistoryDays = draftSettings.HistoryDays;
            storage.BackupSettings.HistoryDepth = draftSettings.HistoryDepth;
            return storage;
        }
    }
}
