/*
 * View model with pending changes that can be checked and committed, and with a flag for a save in
 * progress.
 */
namespace NorveVia.Kis.UI.Settings
{
    public interface ICommitableViewModel
    {
        bool HasUncommitedChanges { get; }
        bool SaveInProgress { get; }

        void Commit();
    }
}
