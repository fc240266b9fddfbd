namespace NorveVia.Kis.UI.Updater.ViewModel
{
    /// <summary>
    /// Result of last start of updater.
    /// </summary>
    public enum UpdaterLastRunResult
    {
        /// <summary>
        /// NeverExecuted is zero, so an unset result means the updater never ran.
        /// </summary>
        NeverExecuted,
        Success,
        Failure
    }
}
