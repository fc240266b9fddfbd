/*
 * Backs the page for one home-network device. The constructor looks the device up by network and
 * device id through the network service. If it is found, the page keeps a hashed id of the
 * controller's selected network and a device view model built by the factory. If not, it logs a
 * warning and navigates back to the protection list, and SelectedDevice stays null. When the
 * page's shown event is recorded, device type and hashed network id are attached only if a device
 * was found.
 */
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.Factories;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    [UiEventStatistics]
    public sealed class HdpDevicePageViewModel : BaseViewModel, IUiEventModifierForShown
    {
        /// <summary>
        /// Used as the parameter name that the null guard reports for the network id argument.
        /// </summary>
        public const string SelectedNetworkIdParameter = "selectedNetworkId";
        public const string SelectedDeviceIdParameter = "selectedDeviceId";

        /// <summary>
        /// Set only when the device lookup succeeds; it stays null after a redirect.
        /// </summary>
        private readonly string _hashedNetworkId;

        public HdpDevicePageViewModel(
            IHomeDeviceRegistry homeDeviceRegistry,
            HdpHomeNetworkService homeNetworkService,
            HdpDeviceViewModelFactory hdpDeviceViewModelFactory,
            ViewNavigator viewNavigator,
            HdpViewModelController hdpViewModelController,
            string selectedDeviceId,
            string selectedNetworkId)
        {
            Guard.ArgumentIsNotNull(homeDeviceRegistry);
            Guard.ArgumentIsNotNull(homeNetworkService);
            Guard.ArgumentIsNotNull(hdpDeviceViewModelFactory);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(hdpViewModelController);
            Guard.ArgumentIsNotNull(selectedDeviceId, paramName: SelectedDeviceIdParameter);
            Guard.ArgumentIsNotNull(selectedNetworkId, paramName: SelectedNetworkIdParameter);

            if (homeNetworkService.TryGetDevice(selectedNetworkId, selectedDeviceId, out DeviceInformation deviceInformation))
            {
                // The hashed id and the device view model come from the controller's selected
                // network, not from the network that selectedNetworkId names.
                var currentNetwork = hdpViewModelController.SelectedNetwork.NetworkConnection;
                _hashedNetworkId = currentNetwork.GetHashedNetworkId();
                SelectedDevice = hdpDeviceViewModelFactory.CreateDeviceViewModel(currentNetwork, deviceInformation);
            }
            else
            {
                // On this path SelectedDevice stays null, so the shown-event data is skipped.
                Tracer.TraceWarning($"Could not find device {selectedDeviceId} for network {selectedNetworkId}");

                // Redirect to the list
                viewNavigator.ShowHomeDeviceProtection(EmptyPurchaseScenario.Instance, homeDeviceRegistry.GetNetworkMeshId(selectedNetworkId));
            }
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through
        /// IUiEventModifierForShown.
        /// </summary>
        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder)
        {
            // Checked because the constructor may have redirected without creating a device.
            if(SelectedDevice is not null) 
                builder.SetData(
                    new HdpDeviceStatisticsData {
                        DeviceType = SelectedDevice.DeviceTypeEx.ToString(),
                        NetworkId = _hashedNetworkId
                    }
                );
        }

        /// <summary>
        /// Gets the selected device from the device list.
        /// </summary>
        public HdpDeviceViewModel SelectedDevice { get; }
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("SmartHomeDeviceMonitor");
    }
}
