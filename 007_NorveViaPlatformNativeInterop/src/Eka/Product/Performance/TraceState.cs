namespace NorveVia.Platform.NativeInterop.Eka.Product.Performance
{
    public enum TraceState : uint
    {
        Disabled,

        Enabled,

        /// <summary>
        /// EnabledWithRotation = 2, which native code reads as a uint.
        /// </summary>
        EnabledWithRotation,

        // The support tools' performance-trace states name it, and no value is given anywhere (next free value).
        TS_EnabledAtStartup
    }
}
