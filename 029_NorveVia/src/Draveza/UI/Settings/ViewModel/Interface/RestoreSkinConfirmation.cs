/*
 * Immutable holder of one flag telling whether uncommitted changes exist, set once through the
 * constructor.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Interface
{
    public sealed class RestoreSkinConfirmation
    {
        public RestoreSkinConfirmation(bool hasUnCommittedChanges)
        {
            this.HasUnCommittedChanges = hasUnCommittedChanges;
        }
        
        public bool HasUnCommittedChanges { get; }
    }
}
