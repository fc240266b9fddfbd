using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.Migration;

namespace NorveVia.Kis.BL.Contracts.HybridLicensing.Services
{
    /// <summary>
    /// The optional products offered after migration, the user's choice of them, and their install.
    /// </summary>
    public interface IProductInstallationService
    {
        IEnumerable<ProductToInstall> GetAvailableProductsToInstall();

        bool IsProductSelectedToInstall(ProductToInstall productToInstall);

        bool SelectProductToInstall(ProductToInstall productToInstall, bool needToInstall);

        bool InstallSelectedProducts();
    }
}
