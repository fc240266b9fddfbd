namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum ApplicationType
    {
        Unknown = -1,

        AVP,

        System,

        Remote,

        Other
    }
}
