/*
 * Declares the interop contracts and enums for backup storage. IStorageManager creates, finds,
 * authorizes and removes storages and hands out an IStorage by guid. IStorage covers backups,
 * snapshots, restore and cleanup, and returns snapshot views. ISnapshotView2 in turn returns an
 * IRestorableFilesView that is read through GetCount and GetChunk. Other contracts cover draft
 * backup tasks, image decryption and event callbacks. Many calls return a ResultCode with the data
 * in out or ref parameters, while every event interface returns one-byte bools.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    [Interface(Id = 0xA136EC45)]
    public interface IDecryptImageService : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// The key is passed as a list of bytes, not a string, alongside the source and target
        /// paths.
        /// </summary>
        ResultCode Start(string cryptoDiskPath, string vhdPath, IList<byte> key);
    }

    /// <summary>
    /// Same opaque layout as the product UI stubs: one private Int64 padded to 24 bytes by Size =
    /// 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 0, Size = 24)]
    [NativeCppClass]
    internal struct DecryptImageServiceEventsStub
    {
        private Int64 reserved;
    }

    [Interface(Id = 0x562E7A87)]
    public interface IDecryptImageServiceEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)] bool OnProgress(uint percent);

        /// <summary>
        /// The final status is a plain int, separate from the ResultCode type that the calls in
        /// this file return.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] bool OnFinished(int status);
    }

    /// <summary>
    /// Same 24-byte opaque layout as DecryptImageServiceEventsStub.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 0, Size = 24)]
    [NativeCppClass]
    internal struct DraftBackupTaskProviderEventsStub
    {
        private Int64 reserved;
    }

    /// <summary>
    /// The values are explicit, 0 to 3, and None = 0 is what a default-initialized field holds.
    /// </summary>
    public enum StorageEncryptionType : uint
    {
        None = 0,
        RC2 = 1,
        AES256 = 2,
        AES256PBKDF2 = 3
    }
    
    [Interface(Id = 0xB26B55A3)]
    public interface IDraftBackupTaskProvider : IUnknownInterface, IDisposable
    {
        ResultCode GetDrafts(out IList<DraftBackupTaskInfo> draftTasks);

        /// <summary>
        /// Drafts are addressed by a string id. GetDrafts returns DraftBackupTaskInfo items,
        /// GetDraft returns the full DraftBackupTask for one id, and SaveDraft takes a
        /// DraftBackupTask back.
        /// </summary>
        ResultCode GetDraft(string draftId, out DraftBackupTask draftTask);

        ResultCode RemoveDraft(string draftId);

        ResultCode SaveDraft(DraftBackupTask draftTask);
    }

    [Interface(Id = 0xB20E872C)]
    public interface IDraftBackupTaskProviderEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)] bool OnDraftCreated(DraftBackupTaskInfo draftInfo);

        [return: MarshalAs(UnmanagedType.I1)] bool OnDraftUpdated(DraftBackupTaskInfo draftInfo);

        /// <summary>
        /// A deletion passes only the draft id, whereas creation and update pass a full
        /// DraftBackupTaskInfo.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] bool OnDraftDeleted(string draft_id);
    }

    [Interface(Id = 0x232DBC02)]
    public interface IRestorableFilesView : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Reads part of the view, chosen by a ulong offset and a ulong maximum count, into an out
        /// list. GetCount gives the total to plan those reads against.
        /// </summary>
        ResultCode GetChunk(ulong offset, ulong maxCount, out IList<RestorableItem> filesChunk);

        ulong GetCount();
    }

    [Interface(Id = 0x95EB7E62)]
    public interface ISnapshotView : IUnknownInterface, IDisposable
    {
        ResultCode GetFiles(ref IList<FileTreeNode> files);

        /// <summary>
        /// Instead of one FileTreeNode list, this returns six separate lists by ref. The directory
        /// and deleted flags come back as ints rather than bools.
        /// </summary>
        ResultCode GetFilesOptimised(ref IList<Int64> fileId, ref IList<Int64> parentId, ref IList<Int64> size, ref IList<string> extension, ref IList<int> isDirectory, ref IList<int> isDeleted);

        /// <summary>
        /// Details are fetched for a chosen set of Int64 file ids, the same id type that SortFilter
        /// and GetFilesOptimised return.
        /// </summary>
        ResultCode GetDetails(IList<Int64> fileIds, ref IList<FileInfo> files);

        /// <summary>
        /// Takes a name filter, an extensions filter, a flag for including deleted files, one
        /// SortColumn and one SortOrder, and returns the selected ids through the ref list.
        /// </summary>
        ResultCode SortFilter(string nameFilter, string extensionsFilter, [MarshalAs(UnmanagedType.I1)] bool includeDeleted, SortColumn sortColumn, SortOrder sortOrder, ref IList<Int64> fileIds);
    }

    [Interface(Id = 0xB9FC5507)]
    public interface ISnapshotView2 : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Returns a view over one folder's items. GetRestorableFolders returns a folder's
        /// subfolders as a plain list, and GetMatchingItems returns a view chosen by a pattern
        /// instead of a folder id.
        /// </summary>
        ResultCode GetRestorableItems(Int64 parentFolderId, [MarshalAs(UnmanagedType.I1)] bool includeDeleted, out IRestorableFilesView restorableFilesView);

        ResultCode GetRestorableFolders(Int64 parentFolderId, [MarshalAs(UnmanagedType.I1)] bool includeDeleted, out IList<RestorableItem> folders);

        ResultCode GetMatchingItems(string pattern, [MarshalAs(UnmanagedType.I1)] bool includeDeleted, out IRestorableFilesView restorableFilesView);
    }

    [Interface(Id = 0xC536E154)]
    public interface IStorage : IUnknownInterface, IDisposable
    {
        ResultCode GetStorageInfo(out StorageInfo info);

        ResultCode GetStorageInfoFromDb(out StorageInfo info);

        ResultCode SetStorageInfo(StorageInfo info);

        ResultCode GetStorageSize(out StorageSize storageSize);

        ResultCode Open();

        ResultCode OpenWithPasswordCheck();

        [return: MarshalAs(UnmanagedType.I1)] bool Close();

        ResultCode GetBackups(out IList<BackupInfo> backups);

        ResultCode GetSnapshots(string backupId, out IList<DateTime> snapshots);

        /// <summary>
        /// Returns the size as a bare UInt64 with no ResultCode; GetFileHistory below likewise
        /// returns its list directly.
        /// </summary>
        UInt64 GetLatestBackupSize(string backupId);

        IList<FileHistoryEntry> GetFileHistory(string backupId, string fileName);

        ResultCode RestoreFile(string backupId, string fileName, string path, DateTime snapshot);

        ResultCode RemoveBackup(string backupId);

        ResultCode RenameBackup(string backupId, string newName);

        /// <summary>
        /// Takes a preview flag, a cutoff time, a number of versions to leave and a removeDeleted
        /// flag, and reports the size figure through the out UInt64.
        /// </summary>
        ResultCode Cleanup([MarshalAs(UnmanagedType.I1)] bool isPreview, string backupId, DateTime cleanupTime, uint leftVersions, [MarshalAs(UnmanagedType.I1)] bool removeDeleted, out UInt64 cleanedSize);

        [return: MarshalAs(UnmanagedType.I1)] bool StartAuthorization();

        [return: MarshalAs(UnmanagedType.I1)] bool AbortAuthorization();

        ResultCode GetSnapshotView(string backupId, DateTime snapshot, out ISnapshotView snapshotView);

        /// <summary>
        /// Both snapshot-view calls pick a snapshot by backup id and a DateTime, the same type that
        /// GetSnapshots returns for a backup.
        /// </summary>
        ResultCode GetSnapshotView2(string backupId, DateTime snapshotTime, out ISnapshotView2 snapshotView);
    }

    [Interface(Id = 0x50E94AB4)]
    public interface IStorageManager : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// The data password crosses as a byte list, like the key in IDecryptImageService.Start,
        /// and the new storage is described through the out StorageInfo.
        /// </summary>
        ResultCode CreateStorage(StorageType storageType, string name, string rootFolder, StorageAccessSettings accessSettings, StorageBackupSettings backupSettings, IList<byte> dataPassword, out StorageInfo storageInfo);

        ResultCode ActivateOnlineStorage(string guid, string name, out StorageInfo storageInfo);

        ResultCode AddStorage(StorageType storageType, string rootFolder, StorageAccessSettings accessSettings, [MarshalAs(UnmanagedType.I1)] bool shouldAskPassword, out StorageInfo storageInfo);

        ResultCode RemoveStorage(string guid, [MarshalAs(UnmanagedType.I1)] bool removeData);

        IList<StorageInfo> GetStoragesList();

        IList<StorageInfo> FindStoragesAtVolume(string volumePath, [MarshalAs(UnmanagedType.I1)] bool shouldAskPassword);

        /// <summary>
        /// Returns the IStorage directly with no ResultCode; later calls on that storage go through
        /// the returned object.
        /// </summary>
        IStorage GetStorage(string guid);

        ResultCode CheckForStorage(StorageType storageType, string rootFolder, StorageAccessSettings accessSettings, out bool hasStorage);

        ResultCode AuthorizeStorage(string guid);

        ResultCode StopAuthorization(string guid);

        [return: MarshalAs(UnmanagedType.I1)] bool CopyRecoveryTool(string guid);

        ResultCode GetStorageFilesystemSize(StorageInfo storageInfo, out StorageSize storageSize);

        StorageType GetDefaultOnlineStorageType();
    }

    [Interface(Id = 0x0F8630F5)]
    public interface IStorageManagerEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)] bool OnStorageAdded(StorageInfo storage);

        [return: MarshalAs(UnmanagedType.I1)] bool OnStorageUpdated(StorageInfo storage);

        [return: MarshalAs(UnmanagedType.I1)] bool OnStorageDeleted(string guid);

        /// <summary>
        /// Carries no storage argument, unlike the three per-storage events above it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] bool OnStorageListChanged();
    }

    public enum OnlineStorageStatus : uint
    {
        SuccessfullyLoaded,
        LoadingInProgress,
        LoadingError,
        OperationCanceled,
        InvalidLogin
    }

    public enum SortColumn : uint
    {
        Name,
        Size,
        Path,
        Extension,
        Versions
    }

    public enum SortOrder : uint
    {
        Ascending,
        Descending,
        // Unsorted, as the kis restore list asks.
        None
    }

    /// <summary>
    /// The values are explicit, and Unknown is 2 rather than the zero default.
    /// </summary>
    public enum StorageState : uint
    {
        Inactive = 0,
        Active = 1,
        Unknown = 2
    }

    /// <summary>
    /// The values start at 0x1001 and rise by one per member, so 0 matches no StorageType and a
    /// default-initialized field names no member.
    /// </summary>
    public enum StorageType : uint
    {
        Local = 0x1001,
        Usb = 0x1002,
        Network = 0x1003,
        Ftp = 0x1004,
        OnlinePure3 = 0x1005,
        OnlinePure4 = 0x1006,
        OnlineZennonix = 0x1007,
        // The restore tool's storage added by its path (no value is given anywhere: the next free one).
        rtByPath = 0x1008,
        // A task with no storage (the task list's storage type then; no value is given anywhere: the next free one).
        Any = 0x1009
    }

    /// <summary>
    /// These are sequential codes, not bit flags: Rename (3) equals Update | Delete (1 | 2), so
    /// values must be compared for equality, not masked.
    /// </summary>
    public enum FileChange : UInt32
    {
        Update = 0x00000001,
        Delete = 0x00000002,
        Rename = 0x00000003,
        RenameFrom = 0x00000004,
        Add = 0x00000005
    }
}
