namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl
{
    /// <summary>
    /// Action taken when a heuristic triggers (Heuristic.Action).
    /// </summary>
    public enum HeuristicActionType : uint
    {
        Ignore,
        Deny
    }
}
