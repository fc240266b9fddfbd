/*
 * Forms the base for the storage strategies. It holds the Storage model, the storage manager and a
 * tracer, declares every strategy operation abstract, and supplies helpers that subclasses
 * combine. TryUpdateStorageInfo reads info from an Eka storage and moves Storage.State to Real or
 * Disconnected. Only when that state did not change does it refresh the size, first through the
 * Eka storage and, if that fails, through a filesystem query. Every trace helper prefixes the
 * message with the storage id, so log lines from several storages can be told apart.
 */
using NorveVia.Kis.UI.Backup.Models.Settings.TaskManager2.Extensions;
using NorveVia.Kis.UI.Backup.Utils;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Backup.Models.Storages.Strategies
{
    public abstract class BaseStrategy : IStorageStrategy
    {
        /// <inheritdoc />
        public abstract IStorage GetEkaStorage();

        /// <inheritdoc />
        public abstract BackupError UpdateStorageInfo();

        /// <inheritdoc />
        public abstract BackupError ApplyStorageInfo();

        /// <inheritdoc />
        public abstract void RemoveBackupDataFromStorage(String backupId);

        /// <inheritdoc />
        public abstract OpenStorageStatus StartAccess(Boolean shouldAskPassword);

        /// <inheritdoc />
        public abstract BackupError GetSnapshotView(String backupId, DateTime snapshotDateTime, out ISnapshotView snapshot);

        /// <inheritdoc />
        public abstract BackupError GetSnapshots(String backupId, out IReadOnlyCollection<DateTime> snapshots);

        /// <inheritdoc />
        public abstract Boolean CopyRestoreUtility();

        /// <inheritdoc />
        public abstract BackupError Cleanup(DateTime cleanupTime, UInt32 leftVersions, Boolean removeDeleted, Boolean preview, out UInt64 cleanedSize);

        /// <inheritdoc />
        public abstract BackupError ActivateOnlineStorage(out StorageInfo info);

        /// <inheritdoc />
        public abstract BackupError Authorize();

        /// <inheritdoc />
        public abstract IReadOnlyCollection<BackupInfo> GetEkaBackupTasks();

        /// <inheritdoc />
        public abstract void RenameBackup(String backupId, String backupName);

        /// <inheritdoc />
        public abstract Boolean HasDataForRestore(String backupId);

        /// <inheritdoc />
        public abstract BackupError RestoreFile(String backupId, String filename, String path, DateTime snapshot);

        /// <inheritdoc />
        public abstract BackupError GetLatestBackupSize(String backupId, out UInt64 size);

        /// <inheritdoc />
        public abstract BackupError GetFileHistory(String backupId, String filename, out IReadOnlyCollection<FileHistoryEntry> fileHistory);

        /// <summary>
        /// Registered under the "Backup" component for this strategy instance, and used by every
        /// trace helper below.
        /// </summary>
        protected ComponentTracer Tracer { get; }

        /// <summary>
        /// Хранилище
        /// </summary>
        protected Storage Storage { get; }

        /// <summary>
        /// Хранилище Eka, которым управляем
        /// </summary>
        protected IStorage EkaStorage => Storage.EkaStorage;

        /// <summary>
        /// Менеджер хранилища
        /// </summary>
        protected IStorageManager StorageManager { get; }

        /// <summary>
        /// Состояние хранилища
        /// </summary>
        protected abstract State StorageState { get; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public BaseStrategy(Storage storage, IStorageManager storageManager)
        {
            // A null storage or manager is rejected here, so all helpers can dereference them
            // without further checks.
            Storage = Guard.EnsureArgumentIsNotNull(storage, nameof(storage));
            StorageManager = Guard.EnsureArgumentIsNotNull(storageManager, nameof(storageManager));
            Tracer = ComponentTracer.Get("Backup", this);
        }

        /// <summary>
        /// Обновляет информацию о хранилище
        /// </summary>
        protected BackupError TryUpdateStorageInfo(IStorage ekaStorage)
        {
            // The trace string below allows for info being null, and on failure that info is not
            // stored.
            var ekaResult = ekaStorage.GetStorageInfo(out var info);
            var result = ekaResult.ToBackupError();
            var info_str = (info == null) ? "storageInfo is null" : $"Name = {info.Name}, state = {info.StorageState}, online state = {info.OnlineStorageStatus}, location = {info.RootFolder}, storageType = {info.StorageType}";
            TraceInformation("Update storage info. " + info_str, result);
            // The state before this update decides below whether the size is refreshed.
            var pureState = Storage.State;
            if (result == BackupError.Ok)
            {
                // On success the model is marked Real and takes the new info together with the Ok
                // result.
                Storage.State = State.Real;
                Storage.SetInfo(info, result);
            }
            else
            {
                // On failure only the state changes, and the previous info is kept.
                Storage.State = State.Disconnected;
            }

            // error starts equal to result and is replaced only when UpdateStorageSize runs. If
            // the storage was Disconnected and the read succeeds, the state changes to Real, the
            // size is not refreshed, and Ok is returned. If it was Disconnected and the read
            // fails, the state is unchanged, so the size refresh runs anyway and the read failure
            // is returned.
            var error = result;
            if(pureState == Storage.State)
                UpdateStorageSize(out error); // если здесь ошибка, надо ее вернуть

            // When the info read succeeded, the size error is returned. That is the Eka size
            // error, even if the filesystem fallback then found a size.
            return (result == BackupError.Ok) ?  error : result;
        }

        /// <summary>
        /// Устанавливает ошибку для хранилища
        /// </summary>
        protected void SetError(BackupError error) => Storage.SetError(error);

        /// <summary>
        /// Устанавливает нулевой размер хранилища
        /// </summary>
        protected void SetNullStorageSize() => Storage.SetStorageSize(new StorageSize());

        /// <summary>
        /// Обновляет размер хранилища посредством фс
        /// </summary>
        protected void UpdateFilesystemStorageSize()
        {
            TraceInformation("Trying to update storage size via operation system");
            // No filesystem query is made for an online storage, and its size is set to zero.
            if (Storage.IsOnlineStorage())
            {
                TraceInformation("It is impossible to find out the size of the online storage");
                SetNullStorageSize();
                return;
            }

            // Any failure here zeroes the size instead of keeping a stale value.
            var error = GetStorageFilesystemSize(out var size);
            if (error != BackupError.Ok)
            {
                TraceInformation("An error occurred when determining the storage size", error);
                SetNullStorageSize();
                return;
            }

            TraceInformation("We have successfully found out the storage size via operation system");
            Storage.SetStorageSize(size);
        }

        /// <summary>
        /// ID хранилища
        /// </summary>
        protected String StorageId => Storage.StorageId;

        /// <summary>
        /// Вывод в лог отладочной информации об ID хранилища, полученной ошибке и сообщения
        /// </summary>
        protected void TraceInformation(String message, BackupError error) => TraceInformation($"{message}. BackupError = {error}");

        /// <summary>
        /// Same as the BackupError overload, but it logs the raw ResultCode for calls that are not
        /// converted.
        /// </summary>
        protected void TraceInformation(String message, ResultCode resultCode) => TraceInformation($"{message}. Result code = {resultCode}");

        /// <summary>
        /// Вывод в лог отладочной информации об ID хранилища и сообщения
        /// </summary>
        protected void TraceInformation(String message) => Tracer.TraceInformation($"[{StorageId}] {message}");

        /// <summary>
        /// Вывод в лог предупредительной информации об ID хранилища и сообщения
        /// </summary>
        protected void TraceWarning(String message) => Tracer.TraceWarning($"[{StorageId}] {message}");

        private BackupError GetStorageFilesystemSize(out StorageSize size)
        {
            // RootFolder is changed below on the value DeepCopy returns, not on Storage.Info
            // itself.
            var info = Storage.Info.DeepCopy();
            // For local and network storages with a non-blank root, the manager is asked about the
            // path root returned by LongPath.GetPathRoot instead of the backup folder. Other types
            // and blank roots are passed as they are.
            if (info.RootFolder.IsNotNullOrWhiteSpace() && Storage.Type.In(StorageType.Local, StorageType.Network))
            {
                info.RootFolder = LongPath.GetPathRoot(info.RootFolder);
            }
            size = default;
            return StorageManager.GetStorageFilesystemSize(info, out size).ToBackupError();
        }

        private void UpdateStorageSize(out BackupError error)
        {
            TraceInformation("Trying to update storage size via BL");
            // This queries Storage.EkaStorage, not the storage object that was passed to
            // TryUpdateStorageInfo.
            error = EkaStorage.GetStorageSize(out var size).ToBackupError();
            if (error == BackupError.Ok)
            {
                TraceInformation("We have successfully found out the storage size via BL");
                Storage.SetStorageSize(size);
                return;
            }
            // The BL error stays in error, and the filesystem fallback below does not change it.
            TraceInformation("Could not update storage size via BL", error);
            UpdateFilesystemStorageSize();
        }
    }
}
