using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.InstalledProducts
{
    /// <summary>
    /// One product installed on a device, as the device card lists it. The icon retriever is the
    /// one the factory shares across device cards.
    /// </summary>
    public sealed class HdpInstalledProductViewModel
    {
        private readonly HdpProductIconRetriever _productIconRetriever;

        public HdpInstalledProductViewModel(InstalledProduct installedProduct, HdpProductIconRetriever productIconRetriever)
        {
            Guard.ArgumentIsNotNull(installedProduct);
            Guard.ArgumentIsNotNull(productIconRetriever);

            Product = installedProduct;
            _productIconRetriever = productIconRetriever;
        }

        public InstalledProduct Product { get; }

        public string Name => Product.Name;

        public string ServiceId => Product.ServiceId;
    }
}
