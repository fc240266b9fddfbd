/*
 * Confirmation object for renaming a backup task. Every change to TaskName is validated: the name
 * must not be blank, must not duplicate another task's name and must not contain forbidden
 * characters. Confirm is enabled only when the result is Success. The list of existing tasks is
 * obtained once at construction.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

using NorveVia.Kis.UI.Backup.ViewModel.Tasks;
namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

public sealed class RenameTaskConfirmation : ConfirmationObject
{
    /// <summary>
    /// Characters rejected in a task name; any one of them anywhere in the name fails validation.
    /// </summary>
    private readonly char[] _invalidTaskNameSymbols = ['*', '\\', ':', '?', '\"', '<', '>', '|'];
    private readonly BackupTask _backupTask;
    private TaskNameValidationResult _taskNameError;
    private readonly IEnumerable<BackupTask> _existingBackupTasks;
    private string _taskName;

    public RenameTaskConfirmation(BackupTaskProvider backupTaskProvider, BackupTask backupTask)
    {
        Guard.ArgumentIsNotNull(backupTaskProvider);
        _backupTask = Guard.EnsureArgumentIsNotNull(backupTask);
        // Obtained once here and enumerated again on every validation.
        _existingBackupTasks = backupTaskProvider.Filters.AvailableTasks();
        // Because this differs from the initial null, assigning through the setter validates the
        // current name immediately.
        TaskName = _backupTask.TaskName;
    }

    public string TaskName
    {
        get => _taskName;
        set
        {
            // Assigning the same name returns early, without revalidating or raising
            // notifications.
            if (value == _taskName)
            {
                return;
            }

            _taskName = value;
            // The error is updated before the notifications, so IsTaskNameCorrect and the command
            // read the new result.
            TaskNameError = ValidateTaskName();
            RaisePropertyChanged(nameof(IsTaskNameCorrect));
            RaisePropertyChanged(nameof(TaskName));
            ConfirmCommand.RaiseCanExecuteChanged();
        }
    }

    public TaskNameValidationResult TaskNameError
    {
        get => _taskNameError;
        private set
        {
            if (value == _taskNameError)
            {
                return;
            }
            _taskNameError = value;
            RaisePropertyChanged(nameof(TaskNameError));
        }
    }

    public bool IsTaskNameCorrect => TaskNameError == TaskNameValidationResult.Success;

    protected override bool CanConfirm()
    {
        return IsTaskNameCorrect;
    }

    private TaskNameValidationResult ValidateTaskName()
    {
        // Checks run in order and the first failure wins. Examples: a blank name gives
        // TaskShouldBeNamed, and a unique name containing "*" gives NameHasInvalidSymbols.
        if (string.IsNullOrWhiteSpace(TaskName))
        {
            return TaskNameValidationResult.TaskShouldBeNamed;
        }

        // The task being renamed (same ProfileName) is excluded, so keeping its current name is
        // allowed. The comparison is case-sensitive, so "Docs" does not clash with "docs".
        if (_existingBackupTasks.Any(existingTask => existingTask.TaskName == TaskName && existingTask.ProfileName != _backupTask.ProfileName))
        {
            return TaskNameValidationResult.TaskAllreadyExist;
        }

        if (TaskName.IndexOfAny(_invalidTaskNameSymbols) != -1)
        {
            return TaskNameValidationResult.NameHasInvalidSymbols;
        }

        return TaskNameValidationResult.Success;
    }
}
