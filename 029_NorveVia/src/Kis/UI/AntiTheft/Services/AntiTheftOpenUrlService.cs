using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
    /// <summary>
    /// Opens the anti-theft links in the default browser: this device's page on the portal and the
    /// anti-theft help topic.
    /// </summary>
    public sealed class AntiTheftOpenUrlService
    {
        public AntiTheftOpenUrlService(
            IHardwareIdProvider hardwareIdProvider,
            BrinenoPortalRedirector brinenoPortalRedirector,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            ProductUrlProvider productUrlProvider)
        {
            _hardwareIdProvider = Guard.EnsureArgumentIsNotNull(hardwareIdProvider);
            _brinenoPortalRedirector = Guard.EnsureArgumentIsNotNull(brinenoPortalRedirector);
            _openUrlInDefaultBrowser = Guard.EnsureArgumentIsNotNull(openUrlInDefaultBrowser);
            _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
        }

        /// <summary>
        /// Device details need the hardware id; without it the portal's main page opens
        /// (as the share-licence page does).
        /// </summary>
        public void OpenCurrentDeviceDetails()
        {
            if (_hardwareIdProvider.GetHardwareId(out var hardwareId) == ResultCode.sOk)
            {
                _brinenoPortalRedirector.ShowDeviceDetails(hardwareId);
            }
            else
            {
                _brinenoPortalRedirector.OpenMainPage(nameof(AntiTheftOpenUrlService));
            }
        }

        public void OpenLearnMoreLink()
        {
            _openUrlInDefaultBrowser.OpenExternalUrl(_productUrlProvider.AntiTheftLearnMoreLink(), nameof(AntiTheftOpenUrlService));
        }

        private readonly IHardwareIdProvider _hardwareIdProvider;
        private readonly BrinenoPortalRedirector _brinenoPortalRedirector;
        private readonly OpenUrlInDefaultBrowser _openUrlInDefaultBrowser;
        private readonly ProductUrlProvider _productUrlProvider;
    }
}
