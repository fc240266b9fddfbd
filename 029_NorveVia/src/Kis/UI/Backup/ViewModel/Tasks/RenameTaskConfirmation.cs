/*
 * Holds an editable new name for a backup task and validates it on every change. ConfirmCommand is
 * enabled only while the name is valid. The list of other tasks is obtained once, at construction,
 * from the provider's available-task filter.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

public sealed class RenameTaskConfirmation : ConfirmationObject
{
    /// <summary>
    /// These characters are rejected anywhere in the name.
    /// </summary>
    private readonly char[] _invalidTaskNameSymbols = { '*', '\\', ':', '?', '\"', '<', '>', '|' };
    private string _taskName;
    private TaskNameValidationResult _taskNameError;
    private readonly BackupTask _backupTask;
    private readonly IEnumerable<BackupTask> _existingBackupTasks;

    public RenameTaskConfirmation( BackupTaskProvider backupTaskProvider, BackupTask backupTask )
    {
        Guard.ArgumentIsNotNull( backupTaskProvider );
        _backupTask = Guard.EnsureArgumentIsNotNull( backupTask );
        _existingBackupTasks = backupTaskProvider.Filters.AvailableTasks();
        // Assigning through the property validates the current name at once. Because _taskName
        // starts as null, a non-null task name always passes the equality check.
        TaskName = _backupTask.TaskName;
    }

    public string TaskName
    {
        get => _taskName;
        set
        {
            // Setting the same value again skips validation and every notification.
            if( value == _taskName )
            {
                return;
            }

            _taskName = value;
            // The error is updated before IsTaskNameCorrect and the command are notified, so
            // listeners read the new result.
            TaskNameError = ValidateTaskName();
            RaisePropertyChanged( nameof( IsTaskNameCorrect ) );
            RaisePropertyChanged( nameof( TaskName ) );
            ConfirmCommand.RaiseCanExecuteChanged();
        }
    }

    public TaskNameValidationResult TaskNameError
    {
        get => _taskNameError;
        private set
        {
            if( _taskNameError == value )
            {
                return;
            }

            _taskNameError = value;
            RaisePropertyChanged( nameof( TaskNameError ) );
        }
    }

    public bool IsTaskNameCorrect => TaskNameError == TaskNameValidationResult.Success;

    /// <summary>
    /// ConfirmCommand's CanExecute follows the validation result.
    /// </summary>
    protected override bool CanConfirm() => IsTaskNameCorrect;

    /// <summary>
    /// Checks run in order and the first failure wins. A blank name reports TaskShouldBeNamed. A
    /// name that is both taken and contains '?' reports TaskAllreadyExist.
    /// </summary>
    private TaskNameValidationResult ValidateTaskName()
    {
        if( string.IsNullOrWhiteSpace( TaskName ) )
        {
            return TaskNameValidationResult.TaskShouldBeNamed;
        }

        // The comparison is case-sensitive. Tasks with this task's ProfileName are skipped, so
        // keeping the current name does not count as a duplicate.
        if( _existingBackupTasks.Any( existingTask => existingTask.TaskName == TaskName && existingTask.ProfileName != _backupTask.ProfileName ) )
        {
            return TaskNameValidationResult.TaskAllreadyExist;
        }

        if( TaskName.IndexOfAny( _invalidTaskNameSymbols ) != -1 )
        {
            return TaskNameValidationResult.NameContainsInvalidSymbols;
        }

        return TaskNameValidationResult.Success;
    }
}
