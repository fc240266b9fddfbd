/*
 * Declares a native provider that lists backup tasks and running restore tasks and resolves a
 * task's report name and owner. A separate events interface is told when a backup task is created
 * or deleted.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IBackupTasksProvider
[Interface(Id = 3902860407u)]				
public interface IBackupTasksProvider : IUnknownInterface, System.IDisposable
{
IList<string> GetBackupTasks();
IList<string> GetRunningRestoreTasks();
string GetBackupTaskNameForReport(string taskProfile);
string GetTaskOwner(string taskName);
}

// IID = IID_IBackupTasksProviderEvents
[Interface(Id = 1169350086u)]
public interface IBackupTasksProviderEvents : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool OnBackupTaskCreated(string taskName);
[return: MarshalAs(UnmanagedType.U1)]
bool OnBackupTaskDeleted(string taskName);
}

/// <summary>
/// StructLayout fixes the size at 24 bytes, although the one declared field covers only the first
/// 8.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct BackupTasksProviderEventsStub
{
private long reserved;
}
}
