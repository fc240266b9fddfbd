/*
 * Carries a backup error to the view with retry, change-storage and close commands. Each command
 * calls the inherited Handle before invoking its own callback.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

public sealed class ShowCreateTaskErrorInteractionObject : InteractionObject
{
    public BackupError Error { get; }

    public ICommand RetryCommand { get; }

    public ICommand ChangeStorageCommand { get; }

    public ICommand CloseCommand { get; }

    /// <summary>
    /// onRetry and onSelectStorage are rejected when null, but onClose may be null, and then
    /// CloseCommand only calls Handle. The error itself is stored without a check.
    /// </summary>
    public ShowCreateTaskErrorInteractionObject(BackupError error, Action onRetry, Action onSelectStorage, Action onClose)
    {
        Guard.ArgumentIsNotNull(onRetry, null, "onRetry");
        Guard.ArgumentIsNotNull(onSelectStorage, null, "onSelectStorage");
        Error = error;
        RetryCommand = new DelegateCommand(delegate
        {
            Handle();
            onRetry();
        });
        ChangeStorageCommand = new DelegateCommand(delegate
        {
            Handle();
            onSelectStorage();
        });
        CloseCommand = new DelegateCommand(delegate
        {
            Handle();
            onClose?.Invoke();
        });
    }
}
