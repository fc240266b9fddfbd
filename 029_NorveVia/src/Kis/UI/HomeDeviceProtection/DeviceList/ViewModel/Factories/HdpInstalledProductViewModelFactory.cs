/*
 * Creates installed-product view models for device cards, handing each one the same icon retriever
 * given at construction, so they all share its icon cache.
 */
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.InstalledProducts;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.Factories
{
    /// <summary>
    /// The result of the factory is the installed product for device card.
    /// </summary>
    public sealed class HdpInstalledProductViewModelFactory
    {
        private readonly HdpProductIconRetriever _productIconRetriever;

        public HdpInstalledProductViewModelFactory(HdpProductIconRetriever productIconRetriever)
        {
            Guard.ArgumentIsNotNull(productIconRetriever);

            _productIconRetriever = productIconRetriever;
        }

        /// <summary>
        /// The product passes straight through and is not checked for null here.
        /// </summary>
        public HdpInstalledProductViewModel CreateInstalledProductViewModel(InstalledProduct installedProduct) => new HdpInstalledProductViewModel(installedProduct, _productIconRetriever);
    }
}
