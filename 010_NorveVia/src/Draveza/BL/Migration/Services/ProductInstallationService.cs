/*
 * Keeps the selection state of optional products that may be installed silently. The constructor
 * asks the installer which ProductToInstall values are allowed, keeps only those and leaves each
 * unselected. Callers read the available set, toggle entries with SelectProductToInstall, then
 * call InstallSelectedProducts to enqueue each selected product. A product not allowed at
 * construction stays unavailable for the life of the instance.
 */
using System.Diagnostics;

using JetBrains.Annotations;

using NorveVia.Kis.BL.Contracts.HybridLicensing.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Migration;

namespace NorveVia.Kis.BL.Migration.Services
{
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public sealed class ProductInstallationService : IProductInstallationService
    {
        public ProductInstallationService(IProductSilentInstaller productSilentInstaller)
        {
            _productSilentInstaller = productSilentInstaller;

            Trace.TraceInformation("Initializing products to install");

            _productsToInstall = new Dictionary<ProductToInstall, bool>();
            // Availability is checked only here, so later changes in what the installer allows are
            // not reflected.
            foreach (ProductToInstall productToInstall in Enum.GetValues(typeof(ProductToInstall)).Cast<ProductToInstall>())
            {
                Trace.TraceInformation($"Checking product {productToInstall}...");
                if (_productSilentInstaller.IsInstallationAllowed(productToInstall))
                {
                    Trace.TraceInformation($"Product {productToInstall} can be installed, but not checked by default");
                    _productsToInstall[productToInstall] = false;
                }
                else
                {
                    Trace.TraceInformation($"Product {productToInstall} can not be installed");
                }
            }
        }

        public IEnumerable<ProductToInstall> GetAvailableProductsToInstall()
        {
            // Returns the dictionary's live key collection: the allowed products, whether selected
            // or not.
            return _productsToInstall.Keys;
        }

        public bool InstallSelectedProducts()
        {
            // The return value is false if any selected product fails to install, even when a
            // later product succeeds.
            bool result = true;

            Trace.TraceInformation("Installing additional products...");

            foreach (KeyValuePair<ProductToInstall, bool> pair in _productsToInstall)
            {
                string productToInstall = pair.Key.ToString();
                Trace.TraceInformation($"Product {productToInstall} will be installed: {pair.Value}");
                if (pair.Value /* need to install */)
                {
                    Trace.TraceInformation($"Installing product {productToInstall}");
                    var code = _productSilentInstaller.EnqueueInstall(pair.Key);
                    // The default code counts as success, and an already-installed product is also
                    // not a failure; only other codes clear the result.
                    if (code == default)
                    {
                        Trace.TraceError($"Product {productToInstall} has been successfully installed");
                    }
                    else if (code == ResultCode.PRODUCT_IS_ALREADY_INSTALLED)
                    {
                        Trace.TraceInformation($"Product {productToInstall} already installed");
                    }
                    else
                    {
                        Trace.TraceError($"Failed to install product {productToInstall}");
                        result = false;
                    }
                }
            }

            return result;
        }

        public bool IsProductSelectedToInstall(ProductToInstall productToInstall)
        {
            // An unavailable product reports false, the same as an available but unselected one,
            // and also logs a warning.
            if (!_productsToInstall.TryGetValue(productToInstall, out bool result))
            {
                Trace.TraceWarning($"Product {productToInstall} is unavailable");
                return false;
            }

            return result;
        }

        public bool SelectProductToInstall(ProductToInstall productToInstall, bool needToInstall)
        {
            // Only products kept at construction can be selected; for any other product the map is
            // left unchanged and false is returned.
            if (!_productsToInstall.ContainsKey(productToInstall))
            {
                Trace.TraceWarning($"Can not select product {productToInstall} because it is unavailable");
                return false;
            }

            _productsToInstall[productToInstall] = needToInstall;
            Trace.TraceInformation($"Product {productToInstall}, install = {needToInstall}");

            return true;
        }

        private readonly IProductSilentInstaller _productSilentInstaller;
        private readonly Dictionary<ProductToInstall, bool> _productsToInstall;
    }
}
