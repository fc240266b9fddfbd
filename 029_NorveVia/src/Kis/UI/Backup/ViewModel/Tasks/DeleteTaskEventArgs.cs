/*
 * Carries the task to delete, and whether its backup data should be removed, to the handler that
 * performs the deletion.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.UI.Framework.Guards;
namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

public sealed class DeleteTaskEventArgs : EventArgs
{
    public DeleteTaskEventArgs( BackupTask backupTask, bool removeBackupData )
    {
        // The task must be non-null. RemoveBackupData is taken as given, with false meaning the
        // backup data is kept.
        BackupTask = Guard.EnsureArgumentIsNotNull( backupTask );
        RemoveBackupData = removeBackupData;
    }

    public BackupTask BackupTask { get; }

    public bool RemoveBackupData { get; }
}
