/*
 * Holds a snapshot of product licensing facts taken at construction: whether the environment is
 * OEM or commercial, and the SaaS tier of the given license state.
 */
using NorveVia.Kis.UI.Services.License;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public sealed class ProductLicensingInfo
    {
        public ProductLicensingInfo(
            ProductEnvironment productEnvironment,
            ProductType productType,
            InternalLicenseState licenseState)
        {
            IsOemPreinstall = productEnvironment.IsOemOrCommercial;
            SaasTier = licenseState.SaasTier;
        }

        public bool IsOemPreinstall { get; private set; }

        /// <summary>
        /// Unlike IsOemPreinstall, this can be set after construction.
        /// </summary>
        public SaasTier SaasTier { get; set; }
    }
}
