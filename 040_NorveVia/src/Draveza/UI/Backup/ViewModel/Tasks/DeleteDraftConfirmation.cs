/*
 * Two small types used when deleting a backup draft: a confirmation object that carries the draft
 * name for the dialog, and event args that carry the draft itself once deletion is confirmed.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
using NorveVia.Kis.UI.Backup.Properties;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

[UiEventStatistics]
public sealed class DeleteDraftConfirmation : ConfirmationObject
{
    public DeleteDraftConfirmation(string draftName)
    {
        DraftName = Guard.EnsureArgumentIsNotNullOrWhiteSpace(draftName);
    }

    public string DraftName { get; }
}

public sealed class DeleteDraftEventArgs : EventArgs
{
    public DeleteDraftEventArgs(BackupDraftTask draft)
    {
        Draft = Guard.EnsureArgumentIsNotNull(draft);
    }

    public BackupDraftTask Draft { get; }
}
