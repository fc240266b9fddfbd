namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl
{
    /// <summary>
    /// Working mode stored for a heuristic in the adaptive anomalies control settings (Heuristic.Mode).
    /// </summary>
    public enum HeuristicModeType : uint
    {
        Disable,
        Enable,
        UlseeActiveAlways,
        UlseeActiveNever
    }
}
