/*
 * Carries the draft the user chose to delete from the view model to whatever handles the deletion.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
using NorveVia.UI.Framework.Guards;
namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

public sealed class DeleteDraftEventArgs : EventArgs
{
    public DeleteDraftEventArgs( BackupDraftTask draft )
    {
        // A null draft is rejected here, so handlers never need to check Draft for null.
        Draft = Guard.EnsureArgumentIsNotNull( draft );
    }

    public BackupDraftTask Draft { get; }
}
