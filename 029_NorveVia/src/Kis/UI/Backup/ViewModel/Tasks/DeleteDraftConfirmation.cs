/*
 * Carries the name of the draft shown in the dialog that asks whether to delete it. A blank or
 * null name is rejected at construction.
 */
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

[UiEventStatistics]
public sealed class DeleteDraftConfirmation : ConfirmationObject
{
    public DeleteDraftConfirmation( string draftName )
    {
        // The guard throws on a null, empty or whitespace-only name, so DraftName is always usable
        // text.
        DraftName = Guard.EnsureArgumentIsNotNullOrWhiteSpace( draftName );
    }

    public string DraftName { get; }
}
