namespace NorveVia.Platform.UI.Shell.Services
{
    /// <summary>
    /// The product type together with whether the build is a release build, as
    /// ProductVersionInfoProvider hands them out in one value.
    /// </summary>
    public sealed class ProductTypeWithReleaseStatus
    {
        public ProductType ProductType { get; set; }

        public bool IsRelease { get; set; }
    }
}
