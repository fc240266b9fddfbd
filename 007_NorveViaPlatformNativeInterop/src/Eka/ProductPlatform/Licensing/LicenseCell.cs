namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing
{
    /// <summary>
    /// Active is zero; Reserved follows as 1.
    /// </summary>
    public enum LicenseCell : uint
    {
        Active = 0,
        Reserved
    }
}
