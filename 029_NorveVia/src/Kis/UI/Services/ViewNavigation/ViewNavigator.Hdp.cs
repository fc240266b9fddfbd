using NorveVia.Kis.UI.Ucp.View;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// The home device protection requests of the device view model: one device's page and the share-licence page
    /// that protects a mobile device.
    /// </summary>
    public sealed partial class ViewNavigator
    {
        public void ShowHomeDeviceProtection(PurchaseScenario scenario, string networkId, string deviceId) =>
            _homeDeviceProtectionViewLauncher.Value.ShowHomeDeviceProtectionSpecificDevice(networkId, deviceId);

        public void ShowShareLicensePage(PurchaseScenario scenario) =>
            Container.Resolve<NavigationInMainWindow>().ShowInMainWindow<ShareLicensePage>();
    }
}
