/*
 * Declares the calls that open home device protection views, either in general or narrowed to a
 * mesh, a device within a network, an adapter or the router panel.
 */
using System.Collections.Generic;
using NorveVia.UI.Common.Ipm;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services
{
    public interface IHomeDeviceProtectionViewLauncher
    {
        void ShowHomeDeviceProtection();
        void ShowHomeDeviceProtection(string meshId);

        void ShowHomeDeviceProtectionSpecificDevice(string networkId, string deviceId);

        void ShowHomeNetworkDeviceProtectionForSpecificAdapterId(string adapterId);

        void ShowHomeNetworkRouterPanel();

        /// <summary>
        /// This is the only member that returns a result. Its parameters may be omitted and then
        /// default to null.
        /// </summary>
        UrlNavigationResult NavigateToHomeDeviceProtectionTile(Dictionary<string, object> parameters = null);
    }
}
