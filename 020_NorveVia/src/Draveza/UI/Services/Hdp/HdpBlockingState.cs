namespace NorveVia.Kis.UI.Services.Hdp
{
    /// <summary>
    /// Describes the reason why the home network feature is blocked.
    /// </summary>
    public enum HdpBlockingState
    {
        /// <summary>
        /// Reason why the home network feature is blocked. IHdpController gives null when it is not
        /// blocked.
        /// </summary>
        FeatureNotAvailable,
        ProtectionIsNotRunning,
        FirewallIsDisabled,
        Unauthorized,
        NotAcceptedBrinenoAgreement,
        RegisteringBrineno,
        SwitchedOff,
        OtherReason,
        FirewallNotInstalled
    }
}
