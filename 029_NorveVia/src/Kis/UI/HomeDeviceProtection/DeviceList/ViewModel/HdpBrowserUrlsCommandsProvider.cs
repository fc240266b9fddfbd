/*
 * Builds delegates that open URLs or help topics for the home device protection device list, so
 * callers receive actions to run later instead of opening anything at once. A router admin page is
 * found by taking the connected network whose name matches among those from IHdpNetworkService,
 * then asking HdpHomeNetworkService for that network's gateway admin URL. Device admin pages come
 * straight from DeviceInformation. Wi-Fi weak-setting help is picked through a static map from
 * SecurityFlaw to a help topic key. Web links end in OpenUrlService.TryOpenUrl, and admin pages
 * pass through OpenDeviceAdminPage, which checks the URL again when the action runs.
 */
using NorveVia.UI.Framework.Guards;
using System;
using System.Linq;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Kis.UI.Common.Help;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Core.Help;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using System.Collections.Generic;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.Extensions.Optional;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    public sealed class HdpBrowserUrlsCommandsProvider
    {
        /// <summary>
        /// Only the six flaws listed here have help topics; for any other SecurityFlaw value the
        /// indexer in GetHelpActionBasedOnSecurityFlaw throws KeyNotFoundException if the assertion
        /// before it does not stop the call.
        /// </summary>
        private static readonly Dictionary<SecurityFlaw, string> _wirelessWeakSettingToHelpTopicMap = new Dictionary<SecurityFlaw, string>
        {
            { SecurityFlaw.NoPassword,    "HelpURLWiFiVulnerabilityNoPass" },
            { SecurityFlaw.WeakPassword,  "HelpURLWiFiVulnerabilityWeekPass" },
            { SecurityFlaw.PublicNetwork, "HelpURLWiFiVulnerabilityPublicNetwork" },
            { SecurityFlaw.WeakEncryption,"HelpURLWiFiVulnerabilityWeekEncryption" },
            { SecurityFlaw.PopularSSID,   "HelpURLWiFiVulnerabilityPopularName" },
            { SecurityFlaw.WPSAvailable,  "HelpURLWiFiVulnerabilityWPS" }
        };

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("SmartHomeDeviceMonitor");

        private readonly OpenUrlService _openUrlService;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly HdpHomeNetworkService _hdpHomeNetworkService;
        private readonly IHdpNetworkService _hdpNetworkService;

        public HdpBrowserUrlsCommandsProvider(
            OpenUrlService openUrlService,
            ProductUrlProvider productUrlProvider,
            IHdpNetworkService hdpNetworkService,
            HdpHomeNetworkService hdpHomeNetworkService)
        {
            _openUrlService = openUrlService.EnsureArgumentIsNotNull();
            _productUrlProvider = productUrlProvider.EnsureArgumentIsNotNull();
            _hdpNetworkService = hdpNetworkService.EnsureArgumentIsNotNull();
            _hdpHomeNetworkService = hdpHomeNetworkService.EnsureArgumentIsNotNull();
        }

        public Option<Action> GetOptionalShowMainRouterAdminPageAction(string networkName)
        {
            // An empty result, meaning no matching connected network, gives no action; a found URL
            // is wrapped in an action that opens it through OpenDeviceAdminPage.
            var routerAdminPageOpt = GetOptionalRouterAdminPage(networkName);
            return routerAdminPageOpt.Lift(url => new Action(() => OpenDeviceAdminPage(url)));
        }

        public Option<string> GetOptionalRouterAdminPage(string networkName)
        {
            Guard.ArgumentIsNotNullOrEmpty(networkName, "Network name cannot be null or empty", nameof(networkName));

            // Takes the first network that is connected and whose name equals networkName under a
            // case-sensitive current-culture comparison; later matches are ignored, and a
            // disconnected network with the same name never qualifies.
            NetworkConnectionState mainConnectedNetwork = _hdpNetworkService
                .GetNetworks()
                .FirstOrDefault(n => n.IsConnected && networkName.Equals(n.GetNetworkName(), StringComparison.CurrentCulture));

            if (mainConnectedNetwork == null)
            {
                Tracer.TraceWarning($"Unable to get main router admin page since connected network '{networkName}' is not found");
                // GetNetworks is called a second time here only to log every known network's trace
                // information for diagnosis.
                Tracer.TraceWarning($"Expected that one connected network '{networkName}' exists: [{string.Join(",", _hdpNetworkService.GetNetworks().Select(n => n.GetTraceInformation()))}]");
                return Option<string>.None;
            }

            return _hdpHomeNetworkService.GetGatewayDeviceAdminPageUrl(mainConnectedNetwork);
        }

        public Option<Action> GetOptionalAdminPageAction(DeviceInformation deviceInformation)
        {
            Guard.ArgumentIsNotNull(deviceInformation, "DeviceInformation cannot be null");
            // A null, empty or whitespace-only URL gives no action. The lambda reads AdminPageUrl
            // when it runs, not now, so it opens whatever value the object holds at that moment.
            return string.IsNullOrWhiteSpace(deviceInformation.AdminPageUrl) ?
                Option.None<Action>() :
                Option.Some<Action>(() => OpenDeviceAdminPage(deviceInformation.AdminPageUrl));
        }

        public Action GetHowDoesItWorkAction()
        {
            // The topic id is resolved each time the action runs, not when the action is built.
            return () => HelpProvider.ShowHelpTopic(
                HelpProvider.HelpInfo.GetTopicId(KisHelpIds.HomeDeviceProtection));
        }

        public Action GetOpenHomeDeviceProtectionLinkAction()
        {
            return () => _openUrlService.TryOpenUrl(_productUrlProvider.HomeDeviceProtectionLink());
        }

        public Action GetLearnMoreHowToProtectDevicesAction()
        {
            return () => _openUrlService.TryOpenUrl(_productUrlProvider.HomeDeviceProtectionPromo());
        }

        public Action GetHelpActionBasedOnSecurityFlaw(SecurityFlaw securityFlaw)
        {
            Guard.Assert(_wirelessWeakSettingToHelpTopicMap.ContainsKey(securityFlaw), $"Help topic is absent for {securityFlaw} wireless weak setting");

            // The topic key is looked up now, so an unmapped flaw fails when the action is
            // requested rather than when it is invoked; the key becomes a topic id only when the
            // action runs.
            string weakSettingTopicId = _wirelessWeakSettingToHelpTopicMap[securityFlaw];
            return () => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId(weakSettingTopicId));
        }

        public Action GetHelpActionToOpenPorts()
        {
            return () => _openUrlService.TryOpenUrl(_productUrlProvider.HomeDeviceProtectionOpenPortsHelpLink());
        }

        private void OpenDeviceAdminPage(string deviceAdminPage)
        {
            // Checked at invocation because the delegates built above may run long after their URL
            // was read.
            Guard.ArgumentIsNotNullOrWhiteSpace(deviceAdminPage, "Device admin page should be defined");
            _openUrlService.TryOpenUrl(deviceAdminPage);
        }
    }
}
