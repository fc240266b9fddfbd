namespace NorveVia.Platform.NativeInterop.Eka.Product.Performance
{
    public enum TraceType : uint
    {
        BasicInfo,

        OnReboot
    }
}
