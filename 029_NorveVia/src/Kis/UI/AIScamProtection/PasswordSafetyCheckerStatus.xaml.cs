namespace NorveVia.Kis.UI.AIScamProtection
{
    /// <summary>
    /// Values are numbered from zero in this order; reordering changes what any cast or stored
    /// integer means.
    /// </summary>
    public enum PasswordSafetyCheckerStatus
    {
        NotApplicable,
        ZalsalioNotInstalled,
        OldZalsalioInstalled,
        Unauthorized,
        UntrustedMyKConnection,
        MyDaldarioDifferent,
        ZalsalioNotUnlocked,
        NoPasswords,
        AllOk
    }
}
