/*
 * Backs the dialog that confirms deleting a backup task. The constructor takes the action to run
 * on confirmation, and the confirm command allows it only while the task is not active. The task's
 * profile state events re-evaluate that condition on the UI thread. When the confirm command is
 * clicked, the user's choice about removing backup data is attached to the UI statistics event.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Localization.Resources;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Common.Statistic.UiEventStatistics.UiEvents;
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Weak;

namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

[UiEventStatistics]
public sealed class DeleteTaskConfirmationDialogViewModel : BaseViewModel, IUiEventModifierForCommandClick
{
    private readonly BackupTask _backupTask;

    public DeleteTaskConfirmationDialogViewModel( BackupTask backupTask, Action confirmAction )
    {
        Guard.ArgumentIsNotNull( backupTask );
        _backupTask = Guard.EnsureArgumentIsNotNull( backupTask );
        Name = backupTask.TaskName;

        // Only a task stored on a flash drive makes deletion unavailable; a task with no storage
        // still allows it.
        IsDeleteAvailable = backupTask.Storage is null
                            || backupTask.Storage.Type != BackupStorageType.FlashDrive;

        // The predicate reads IsActive on every query. It only takes effect when
        // RaiseCanExecuteChanged prompts the view to ask again.
        ConfirmDeleteTaskCommand = new RelayCommand( confirmAction,
                                                     () => !backupTask.IsActive );

        SubsribeToBackupTaskEvents( backupTask );
    }

    public RelayCommand ConfirmDeleteTaskCommand { get; }

    public bool RemoveBackupData { get; set; }

    public bool IsDeleteAvailable { get; }

    public string Name { get; }

    /// <summary>
    /// A weak wrapper is used so the task's event does not keep this dialog view model alive. The
    /// lambda it receives detaches the handler from ProfileStateChanged.
    /// </summary>
    private void SubsribeToBackupTaskEvents( BackupTask backupTask )
    {
        backupTask.ProfileStateChanged += WeakEventHandler.Wrap<string, Platform.NativeInterop.Enums.TaskManager.ProfileState, Platform.NativeInterop.Enums.TaskManager.ProfileState>( OnTaskStateChanged, eh => backupTask.ProfileStateChanged -= eh );
    }

    private void OnTaskStateChanged( string profileName, Platform.NativeInterop.Enums.TaskManager.ProfileState oldState, Platform.NativeInterop.Enums.TaskManager.ProfileState newState )
    {
        // The state event can arrive on any thread, so the CanExecute notification is posted to
        // the UI thread. The event's arguments are ignored because the predicate reads IsActive
        // directly.
        Executers.InUiAsync( () =>
        {
            ConfirmDeleteTaskCommand.RaiseCanExecuteChanged();
        } );
    }

    /// <summary>
    /// Other commands pass through unchanged. Only a click on the confirm command gets the
    /// BackupRemoval value, as it stands at the moment of the click.
    /// </summary>
    void IUiEventModifierForCommandClick.ModifyCommandClickEvent( CommandInfo command, UiEventBuilder builder )
    {
        if( ReferenceEquals( command.Command, ConfirmDeleteTaskCommand ) )
        {
            var confirmRemoveBackupTaskData = new ConfirmRemoveBackupTaskData
            {
                BackupRemoval = RemoveBackupData
            };

            builder.SetData( confirmRemoveBackupTaskData );
        }
    }
}
