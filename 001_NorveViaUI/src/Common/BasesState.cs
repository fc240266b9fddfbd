namespace NorveVia.UI.Common
{
    /// <summary>
    /// Values run 0 to 8 in declaration order, so inserting a member shifts later ones.
    /// </summary>
    public enum BasesState
    {
        Actual,

        Corrupted,

        VeryOld,

        Old,

        OldInGracePeriod,

        UpdatedAndRebootNeeded,

        UpdatedAndProductRestartNeeded,

        SomeBasesNeedUpdate,

        NoTasksAvailable,

        Uninitialized,

        Rollback,

        TechnicalError,

        Unavailable,

        Deprecated,

        /// <summary>No bases state to show (the progress bar hides the bases status); next free value.</summary>
        None,
    }
}
