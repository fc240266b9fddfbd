namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing
{
    /// <summary>
    /// Active is zero; Reserved follows as 1.
    /// </summary>
    public enum LicenseCell : uint
    {
        Active = 0,
        Reserved,
        // A licence that is in neither cell yet, such as a key file being previewed (no value is
        // given anywhere, so it takes the next free one).
        Unknown
    }
}
