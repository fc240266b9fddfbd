namespace NorveVia.Platform.NativeInterop.Eka.Product.Performance
{
    public enum TraceType : uint
    {
        BasicInfo,

        OnReboot,

        // The support tools' performance-trace types name them, and no value is given anywhere (next free values).
        TT_Full,

        TT_TotalOnly
    }
}
