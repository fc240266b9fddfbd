/*
 * Backs a dialog asking whether to save changes, offering save and run, save only, discard or
 * close. Each of the four commands calls the inherited Handle before running the callback passed
 * to the constructor. The object holds no other state, so the caller decides what each choice
 * does.
 */
using System;
using System.Windows.Input;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

[UiEventStatistics]
public sealed class AskNeedSaveChangesInteractionObject : InteractionObject
{
    /// <summary>
    /// Null callbacks are rejected before any command is built, so a command never runs with a
    /// missing callback.
    /// </summary>
    public AskNeedSaveChangesInteractionObject(Action onSaveAndRun, Action onSave, Action onDiscard, Action onClose)
    {
        _ = onSaveAndRun.ArgumentIsNotNull();
        _ = onSave.ArgumentIsNotNull();
        _ = onDiscard.ArgumentIsNotNull();
        _ = onClose.ArgumentIsNotNull();

        SaveAndRunCommand = new DelegateCommand(() =>
        {
            Handle();
            onSaveAndRun();
        });

        SaveCommand = new DelegateCommand(() =>
        {
            Handle();
            onSave();
        });

        DiscardCommand = new DelegateCommand(() =>
        {
            Handle();
            onDiscard();
        });
        CloseCommand = new DelegateCommand(() =>
        {
            Handle();
            onClose();
        });
    }

    public ICommand SaveAndRunCommand { get; }

    public ICommand SaveCommand { get; }

    public ICommand DiscardCommand { get; }

    public ICommand CloseCommand { get; }
}
