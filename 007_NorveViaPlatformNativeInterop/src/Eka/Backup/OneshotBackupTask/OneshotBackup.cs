/*
 * Explicit uint values for backup task states, failure kinds and the actions a callback may return
 * after a failure.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka.Backup.OneshotBackupTask
{
public enum BackupFailAction : uint
{
Retry = 0,
Cancel = 1,
Skip = 2,
}

public enum BackupFailure : uint
{
ReadError = 0,
UploadError = 1,
}

public enum BackupTaskState : uint
{
Running = 0,
Paused = 1,
Stopped = 2,
Canceled = 3,
}

public enum CloudFailure : uint
{
NotEnoughSpace = 0,
CloudAccountProblem = 1,
}
}
