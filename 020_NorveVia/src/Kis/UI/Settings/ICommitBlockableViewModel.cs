namespace NorveVia.Kis.UI.Settings
{
    /// <summary>
    ///     Interface for the viewmodel which can be committed,
    ///     but only if some conditions has been met
    /// </summary>
    public interface ICommitBlockableViewModel
    {
        /// <summary>
        /// Returns false while the conditions for commit are not met, so commit must stay blocked.
        /// </summary>
        bool CanCommit();
    }
}
