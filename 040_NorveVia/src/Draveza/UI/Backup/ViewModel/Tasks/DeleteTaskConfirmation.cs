/*
 * Types used when deleting a backup task. The confirmation object forwards RemoveBackupData to its
 * dialog view model, and the event args carry the task together with that choice. The dialog view
 * model exposes the task name and whether deletion is available. Its confirm command is enabled
 * only while the task is not active and is re-evaluated whenever the task's profile state changes.
 * When the confirm command is clicked, the user's RemoveBackupData choice is added to the click
 * statistics event.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Properties;
using NorveVia.Kis.UI.Backup.ViewModel.Storages.ManageStorages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

[UiEventStatistics]
public sealed class DeleteTaskConfirmation : ConfirmationObject
{
    /// <summary>
    /// Must be assigned before RemoveBackupData is read or written, because that property forwards
    /// straight to it.
    /// </summary>
    public DeleteTaskConfirmationDialogViewModel ViewModel { get; set; }

    public bool RemoveBackupData
    {
        get => ViewModel.RemoveBackupData;
        set => ViewModel.RemoveBackupData = value;
    }
}

public sealed class DeleteTaskEventArgs : EventArgs
{
    public DeleteTaskEventArgs(BackupTask backupTask, bool removeBackupData)
    {
        BackupTask = Guard.EnsureArgumentIsNotNull(backupTask);
        RemoveBackupData = removeBackupData;
    }

    public BackupTask BackupTask { get; }

    public bool RemoveBackupData { get; }
}

[UiEventStatistics]
public sealed class DeleteTaskConfirmationDialogViewModel : BaseViewModel, IUiEventModifierForCommandClick
{
    private readonly BackupTask _backupTask;

    public DeleteTaskConfirmationDialogViewModel(BackupTask backupTask, Action confirmAction)
    {
        Guard.ArgumentIsNotNull(backupTask);
        _backupTask = Guard.EnsureArgumentIsNotNull(backupTask);

        Name = backupTask.TaskName;
        // Deletion is available when the task has no storage or its storage is not local.
        IsDeleteAvailable = backupTask.Storage == null || backupTask.Storage.Type != StorageType.Local;
        // The can-execute check reads IsActive on every query, so it depends on the state-change
        // subscription below to be re-queried.
        ConfirmDeleteTaskCommand = new RelayCommand(confirmAction, () => !backupTask.IsActive);
        SubsribeToBackupTaskEvents(backupTask);
    }

    public RelayCommand ConfirmDeleteTaskCommand { get; }

    public bool RemoveBackupData { get; set; }

    public bool IsDeleteAvailable { get; }

    public string Name { get; }

    private void SubsribeToBackupTaskEvents(BackupTask backupTask)
    {
        // The handler is wrapped weakly and given the unsubscribe action, so the task's event can
        // detach it later.
        backupTask.ProfileStateChanged += WeakEventHandler.Wrap<string, Platform.NativeInterop.Enums.TaskManager.ProfileState, Platform.NativeInterop.Enums.TaskManager.ProfileState>(OnTaskStateChanged, eh => backupTask.ProfileStateChanged -= eh);
    }

    private void OnTaskStateChanged(string profileName, Platform.NativeInterop.Enums.TaskManager.ProfileState oldState, Platform.NativeInterop.Enums.TaskManager.ProfileState newState)
    {
        // The re-query is posted to the UI thread because the state-change event is not guaranteed
        // to arrive there.
        InUiAsync(() =>
        {
            ConfirmDeleteTaskCommand.RaiseCanExecuteChanged();
        });
    }

    void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
    {
        // Only clicks on the confirm command carry the removal choice; other commands leave the
        // event builder untouched.
        if (command.Command == ConfirmDeleteTaskCommand)
        {
            var data = new ConfirmRemoveBackupTaskData()
            {
                BackupRemoval = RemoveBackupData,
            };
            builder.SetData(data);
        }
    }
}
