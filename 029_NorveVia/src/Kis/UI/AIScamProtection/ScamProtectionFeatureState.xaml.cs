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
        Completed,
        // An available feature while the product is in its limited state (next value; no file gives one).
        Resricted
    }
}
