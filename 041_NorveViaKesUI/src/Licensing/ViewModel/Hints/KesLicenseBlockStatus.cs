namespace NorveVia.Kes.UI.Licensing.ViewModel.Hints
{
    /// <summary>
    /// How far a license is from being blocked, as the license hints work it out.
    /// </summary>
    public enum KesLicenseBlockStatus
    {
        None,
        WillBeBlockedSoon,
        WillBeBlockedToday,
        BlockedGracePeriod,
        BlockedGraceExpired,
        Blocked
    }
}
