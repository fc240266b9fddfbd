namespace NorveVia.Platform.NativeInterop.Eka
{
    /// <summary>
    /// The process ids with a meaning of their own that the product's reports and alerts carry instead of
    /// a real process: none given, and a process the product could not identify. The values are inferred
    /// (the code gives none): 0 is the id the callers already treat as no process.
    /// </summary>
    public static class PragueProcess
    {
        public const ulong Undefined = 0;

        public const ulong Unknown = ulong.MaxValue;
    }
}
