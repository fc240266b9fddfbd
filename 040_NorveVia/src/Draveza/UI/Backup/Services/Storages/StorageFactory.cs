/*
 * Builds Storage objects through the container, overriding the StorageInfo and State constructor
 * dependencies for each one. The CreateEmpty overloads produce dummies in the Creating state: a
 * blank one, one rooted in a Backup folder on a fixed or removable drive, one of the default
 * online type, and one for a network location. Create wraps an existing StorageInfo as Real or
 * Disconnected. TryCreate takes a Creating dummy, asks the storage manager to create its storage,
 * and switches it to Real. FromDraft hands drafts to DraftStorageFinder.
 */
using System;
using NorveVia.Kis.UI.Backup.Common;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.Services.Storages
{
    public sealed class StorageFactory
    {
        private readonly IUnityContainer _container;
        private readonly IStorageManager _storageManager;
        private readonly DefaultOnlineStorageTypeProvider _defaultOnlineStorageTypeProvider;
        private readonly Func<BackupStorageProvider> _storageProvider;
        private readonly IDrivesInfoProvider _drivesInfoProvider;
        private readonly DraftStorageFinder _draftStorageFinder;

        public StorageFactory(IUnityContainer container, IStorageManager storageManager, Func<BackupStorageProvider> storageProvider,
            IDrivesInfoProvider drivesInfoProvider, DefaultOnlineStorageTypeProvider defaultOnlineStorageTypeProvider,
            DraftStorageFinder draftStorageFinder)
        {
            _container = Guard.EnsureArgumentIsNotNull(container);
            _storageManager = Guard.EnsureArgumentIsNotNull(storageManager);
            _storageProvider = Guard.EnsureArgumentIsNotNull(storageProvider);
            _drivesInfoProvider = Guard.EnsureArgumentIsNotNull(drivesInfoProvider);
            _defaultOnlineStorageTypeProvider = Guard.EnsureArgumentIsNotNull(defaultOnlineStorageTypeProvider);
            _draftStorageFinder = Guard.EnsureArgumentIsNotNull(draftStorageFinder);
            Tracer = ComponentTracer.Get("Backup", this, false);
        }

        private ComponentTracer Tracer { get; }

        /// <summary>
        /// Only dummies made by CreateEmpty pass the Creating assertion. The returned error comes
        /// from the last storage-manager call. For any error other than Ok or StorageExists, the
        /// dummy keeps its Creating state and receives no info.
        /// </summary>
        public BackupError TryCreate(Storage storageDummy, byte[] encryptedDataPassword)
        {
            Guard.Assert(storageDummy.State == State.Creating);
            Tracer.TraceInformation($"Trying to create a storage by dummy. StorageId={storageDummy.StorageId}");

            var backupError = _storageManager.CreateStorage(storageDummy.Type, storageDummy.Name,
                        storageDummy.Location, storageDummy.AccessSettings, storageDummy.BackupSettings,
                        encryptedDataPassword, out var storageInfo)
                    .ToBackupError();

            // The location already holds a storage, so it is attached with AddStorage instead.
            // SetInfo receives AddStorage's own error, and the dummy becomes Real whatever that
            // error is.
            if (backupError == BackupError.StorageExists)
            {
                Tracer.TraceInformation($"The storage already exists in the specified location {storageDummy.Location}. Connecting to an existing storage.");
                backupError = _storageManager.AddStorage(storageDummy.Type, storageDummy.Location,
                        storageDummy.AccessSettings, true, out storageInfo)
                    .ToBackupError();
                storageDummy.SetInfo(storageInfo, backupError);
                storageDummy.State = State.Real;
            }
            else if (backupError == BackupError.Ok)
            {
                // A newly created storage switches to Real, as in the existing-storage
                // branch.
                storageDummy.SetInfo(storageInfo, backupError);
                storageDummy.State = State.Real;
            }

            Tracer.TraceInformation($"The creation of the storage is completed. Error={backupError}");

            return backupError;
        }

        /// <summary>
        /// Only StorageState.Active maps to Real; every other storage state maps to Disconnected.
        /// </summary>
        public Storage Create(StorageInfo storageInfo)
        {
            Guard.ArgumentIsNotNull(storageInfo);

            Tracer.TraceInformation(
                $"Creating a storage, Id={storageInfo.Guid}, Type={storageInfo.StorageType}, Name={storageInfo.Name}, State={storageInfo.StorageState}");

            // Both overrides apply only to this Resolve call; every other dependency of Storage
            // comes from the container's registrations.
            return _container.Resolve<Storage>(new DependencyOverride(typeof(StorageInfo), storageInfo),
                    new DependencyOverride(typeof(State), storageInfo.StorageState == StorageState.Active  // Collision between classes from different layers of the UI (StorageState and State)
                        ? State.Real
                        : State.Disconnected));
        }

        public Storage CreateEmpty()
        {
            // The blank dummy has a new Guid, default settings, an empty RootFolder and the
            // default StorageType.
            return CreateEmpty(CreateStorageInfo());
        }

        public Storage CreateEmpty(IDriveInfo root)
        {
            Guard.ArgumentIsNotNull(root);

            var storageInfo = CreateStorageInfo();
            // Only fixed and removable drives are accepted; CD-ROM, network or any other drive
            // type throws UnexpectedValueException.
            storageInfo.StorageType = root.DriveType switch
            {
                System.IO.DriveType.Fixed => StorageType.Local,
                System.IO.DriveType.Removable => StorageType.Usb,
                _ => throw new UnexpectedValueException(root.DriveType),
            };

            var storageRootpath = LongPath.Combine(root.RootDirectory, "Backup");
            // For a root of "E:\" the storage path is "E:\Backup", and volumeRoot becomes "E:"
            // with its trailing separator trimmed, which feeds the generated name together with
            // the volume label.
            var volumeRoot = LongPath.GetPathRoot(storageRootpath).TrimEnd(LongPathDirectory.DirectorySeparatorChars);

            storageInfo.Name = StorageNameGenerator.GenerateStorageName(storageInfo.StorageType, volumeRoot, root.VolumeLabel);

            var rootPath = LongPath.TryResolveUncPath(storageRootpath);

            // Only Local storages pass the path through TryExpandSubstitutedPath as well; Usb
            // storages keep the result of TryResolveUncPath.
            storageInfo.RootFolder = storageInfo.StorageType == StorageType.Local
                ? LongPath.TryExpandSubstitutedPath(rootPath)
                : rootPath;
            
            return CreateEmpty(storageInfo);
        }

        public Storage CreateEmptyOnlineStorage()
        {
            // The online type comes from the provider, so the name is generated from the type
            // alone, without a volume.
            var type = _defaultOnlineStorageTypeProvider.GetDefaultOnlineStorageType();
            var storageInfo = CreateStorageInfo();

            storageInfo.StorageType = type;
            storageInfo.Name = StorageNameGenerator.GenerateStorageName(type);

            return CreateEmpty(storageInfo);
        }

        public Storage CreateEmptyNetworkStorage(string location, StorageAccessSettings accessSettings)
        {
            // The location serves as both Name and RootFolder, and the caller's access settings
            // are kept as given rather than replaced by a fresh StorageAccessSettings.
            var newStorageInfo = new StorageInfo
            {
                Guid = Guid.NewGuid().ToString(),
                Name = location,
                StorageType = StorageType.Network,
                RootFolder = location,
                AccessSettings = accessSettings,
                BackupSettings = new StorageBackupSettings()
            };
            
            return CreateEmpty(newStorageInfo);
        }

        /// <summary>
        /// Every dummy passes through here, which is the only place that sets State.Creating.
        /// </summary>
        public Storage CreateEmpty(StorageInfo storageInfo)
        {
            Tracer.TraceInformation(
                $"Creating a dummy storage, Id={storageInfo.Guid}, Type={storageInfo.StorageType}, Name={storageInfo.Name}");

            return _container.Resolve<Storage>(
                new DependencyOverride(typeof(StorageInfo), storageInfo),
                new DependencyOverride(typeof(State), State.Creating));
        }

        public Storage FromDraft(Models.Tasks.Drafts.BackupDraftTask draft)
        {
            // Missing draft fields are logged as "NULL"; DraftStorageFinder may return an existing
            // storage instead of a new one.
            Tracer.TraceInformation(
                $"Creating a storage by draft. StorageId={draft.StorageId ?? "NULL"}, StorageName={draft.StorageName ?? "NULL"}, StorageLocation={draft.StorageLocation ?? "NULL"}, StorageType={draft.StorageType}");

            return _draftStorageFinder.GetOrCreateStorage(draft);
        }

        /// <summary>
        /// Every caller in this class passes no id, so each StorageInfo gets a fresh Guid.
        /// </summary>
        private static StorageInfo CreateStorageInfo(string storageId = null)
        {
            var storageInfo = new StorageInfo
            {
                Guid = storageId ?? Guid.NewGuid().ToString(),
                BackupSettings = new StorageBackupSettings(),
                AccessSettings = new StorageAccessSettings()
            };

            // RootFolder starts as an empty string rather than null; drive and network storages
            // overwrite it later.
            storageInfo.RootFolder = string.Empty;

            return storageInfo;
        }
    }
}
