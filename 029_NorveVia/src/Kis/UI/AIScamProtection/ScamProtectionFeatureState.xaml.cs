namespace NorveVia.Kis.UI.AIScamProtection
{
    /// <summary>
    /// Members number from zero in order, so any ordering comparison depends on this declaration
    /// sequence.
    /// </summary>
    public enum ScamProtectionFeatureState
    {
        NotApplicable,
        Blocked,
        Disabled,
        ActionRequired,
        Completed
    }
}
