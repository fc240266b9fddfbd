namespace NorveVia.Platform.NativeInterop.Enums.Exclude
{
    /// <summary>
    /// The parts of an exclusion rule that take part in matching (EnabledDetectItemT.Triggers). The native
    /// values are not given here: one bit per member, in the order the exclusion controller names them.
    /// </summary>
    [System.Flags]
    public enum Triggers
    {
        Object = 0x1,
        Verdict = 0x2,
        Task = 0x4
    }
}
