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

        /// <summary>No bases state to show (the progress bar hides the bases status); next free value, before the aliases.</summary>
        None,

        // Other spellings of the members above.
        Valid = Actual,
        OutOfDate = Old,
        BasesAreCorrupted = Corrupted,
        BasesVeryOld = VeryOld,
        BasesOld = Old,
        BasesOldGrace = OldInGracePeriod,
        ProductOrOsNeedRestartForUpdatingBases = UpdatedAndRebootNeeded,
        ProductNeedRestart = UpdatedAndProductRestartNeeded
    }
}
