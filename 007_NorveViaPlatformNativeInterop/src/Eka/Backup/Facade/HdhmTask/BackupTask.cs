/*
 * Declares the managed side of a native backup task. A factory starts a run from a name, a storage
 * id, the items, the excluded paths and a callback, and hands back a controller. The native side
 * reports state, statistics and per-item progress through the callback and asks it what to do
 * after failures. The controller pauses, resumes, stops and queries the same run.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Backup.OneshotBackupTask;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask
{
// IID = IID_IBackupTaskCallback
[Interface(Id = 3791284511u)]
public interface IBackupTaskCallback : IUnknownInterface
{
[return: MarshalAs(UnmanagedType.U1)]
bool TaskStateChanged(BackupTaskState state);
[return: MarshalAs(UnmanagedType.U1)]
bool StatisticsChanged(BackupTaskStatistics statistics);
[return: MarshalAs(UnmanagedType.U1)]
bool BackupStarted(ulong itemId);
[return: MarshalAs(UnmanagedType.U1)]
bool BackupCompleted(ulong itemId);
/// <summary>
/// The returned BackupFailAction is the callback's answer for the failed path: Retry, Cancel or
/// Skip.
/// </summary>
BackupFailAction BackupFailed(string path, BackupFailure errorType);
BackupFailAction CloudProviderFailed(CloudFailure errorType);
}

// IID = IID_IBackupTaskController
[Interface(Id = 560996346u)]
public interface IBackupTaskController : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool Pause();
[return: MarshalAs(UnmanagedType.U1)]
bool Resume();
[return: MarshalAs(UnmanagedType.U1)]
bool Stop();
BackupTaskState GetTaskState();
BackupTaskStatistics GetStatistics();
BackupDescription GetBackupDescription();
IList<FailedBackupItemData> GetFailedItemsData(IList<ulong> failedItems);
}

// IID = IID_IBackupTaskFactory
[Interface(Id = 705403835u)]
public interface IBackupTaskFactory : IUnknownInterface, System.IDisposable
{
IBackupTaskController RunBackupTask(string name, string storageId, IList<BackupItem> items, IList<string> excludedPaths, IBackupTaskCallback callback);
}
}
