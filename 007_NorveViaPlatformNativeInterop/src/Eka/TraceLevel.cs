namespace NorveVia.Platform.NativeInterop.Eka
{
    /// <summary>
    /// Level of the product's program traces, kept in the uint TraceLevel of the trace settings. The
    /// members are the ones the callers name; the code gives no numbers, so the values are sequential.
    /// </summary>
    public enum TraceLevel : uint
    {
        kDetailedMask,

        kMax
    }
}
