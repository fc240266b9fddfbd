/*
 * Backs a dialog asking whether to save as a draft, giving the caller a save, discard or close
 * choice. Each command first calls the inherited Handle and then runs the matching callback from
 * the constructor. IsEditDraftMode is fixed at construction and only exposed for the view.
 */
using System;
using System.Windows.Input;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

[UiEventStatistics]
public sealed class AskNeedSaveAsDraftInteractionObject : InteractionObject
{
    /// <summary>
    /// All three callbacks must be non-null. They are captured by the command lambdas, so each
    /// command invokes the same callback every time it runs.
    /// </summary>
    public AskNeedSaveAsDraftInteractionObject(Action onConfirmed, Action onDiscard, Action onClose, bool isEditDraftMode)
    {
        _ = onConfirmed.ArgumentIsNotNull();
        _ = onDiscard.ArgumentIsNotNull();
        _ = onClose.ArgumentIsNotNull();
        IsEditDraftMode = isEditDraftMode;

        SaveCommand = new DelegateCommand(() =>
        {
            Handle();
            onConfirmed();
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

    public ICommand SaveCommand { get; }

    public ICommand DiscardCommand { get; }

    public ICommand CloseCommand { get; }

    public bool IsEditDraftMode { get; }
}
