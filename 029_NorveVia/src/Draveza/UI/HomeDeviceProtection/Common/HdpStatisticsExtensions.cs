/*
 * Builds feature-usage statistics records from HDP view models. An uncontrolled network yields a
 * flat record with public and wireless flags plus its hashed id. A home network yields device
 * counts and a per-device detail list made by ConvertToDeviceDetailsData, which uses the two
 * router status helpers below. Enum values are stored as their string names.
 */
namespace NorveVia.Kis.UI.HomeDeviceProtection.Common
{
    using System;
    using System.Linq;
    using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;
    using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
    using NorveVia.UI.Framework.Extensions.Objects;

    public static class HdpStatisticsExtensions
    {
        public static HdpUncontrolledNetworkStatisticsData CreateUncontrolledNetworkStatisticsData(
            this BaseNetworkHdpViewModel hdpNetworkViewModel) => new HdpUncontrolledNetworkStatisticsData()
            {
                IsPublicNetwork = hdpNetworkViewModel.State == NorveVia.Kis.UI.Services.Hdp.HdpNetworkState.Public,
                IsWirelessNetwork = hdpNetworkViewModel.Connection == NorveVia.Kis.UI.Services.Hdp.HdpConnectionMedia.Wireless,
                NetworkId = hdpNetworkViewModel.GetHashedId(),
            };

        public static HdpDetailedNetworkStatisticsData CreateHomeNetworkDetailedStatisticsData(
            this HdpHomeNetworkViewModel hdpHomeNetworkViewModel)
        {
            // MainRouter goes first, then Devices, and nulls are dropped afterwards. A missing
            // main router is therefore not counted: with MainRouter null and three devices,
            // TotalDevices is 3.
            var deviceViewModels = new[] { hdpHomeNetworkViewModel.MainRouter }.Concat(hdpHomeNetworkViewModel.Devices).Where(device => device is not null).ToList();

            // KnownDevices and UnknownDevices split the same list by IsUnknown, so they always sum
            // to TotalDevices.
            var networkStatisticsData = new HdpDetailedNetworkStatisticsData()
            {
                NetworkId = hdpHomeNetworkViewModel.GetHashedId(),
                TotalDevices = deviceViewModels.Count,
                UnknownDevices = deviceViewModels.Count(device => device.IsUnknown),
                KnownDevices = deviceViewModels.Count(device => device.IsUnknown is false),
            };

            deviceViewModels.ForEach(device =>
            {
                var deviceDetailsData = device.ConvertToDeviceDetailsData();
                networkStatisticsData.DevicesDetails.Add(deviceDetailsData);
            });

            return networkStatisticsData;
        }

        static HdpDetailedDeviceStatisticsData ConvertToDeviceDetailsData(this HdpDeviceViewModel deviceViewModel)
        {
            // String interpolation stores the enum names as text. DetectParamDetailsInitialized
            // reduces to IsUnknown, or no vendor, or an Unknown OS family. A known device with a
            // vendor and an Unknown OS gives true, while a known device with a vendor and a
            // Windows OS gives false.
            var deviceDetailsData = new HdpDetailedDeviceStatisticsData
            {
                DeviceType = $"{deviceViewModel.DeviceTypeEx}",
                DeviceOs = $"{deviceViewModel.OsFamily}",
                DeviceVendor = deviceViewModel.Vendor,

                InnerControlMainRouter = $"{deviceViewModel.GetMainRouterStatus()}",
                InnerControlRouterAdminPage = $"{deviceViewModel.GetAdminPageUrlStatus()}",
                DetectParamDetailsInitialized = !(!deviceViewModel.IsUnknown && deviceViewModel.HasVendor) || deviceViewModel.OsFamily == HdpExtendedOsFamily.Unknown,
            };

            // Devices flagged as new get no undefined-parameters block here. For all other
            // devices, each flag marks one parameter the detection left undefined.
            if (!deviceViewModel.IsNewDevice)
            {
                deviceDetailsData.DetectParamDetails = new HdpDeviceUndefinedParameters()
                {
                    IsDeviceNameUndefined = !deviceViewModel.HasName,
                    IsDeviceOSUndefined = deviceViewModel.OsFamily == HdpExtendedOsFamily.Unknown,
                    IsDeviceTypeUndefined = deviceViewModel.IsUnknown,
                    IsDeviceVendorUndefined = !deviceViewModel.HasVendor,
                };
            }

            return deviceDetailsData;
        }

        /// <summary>
        /// The status is Yes when the admin page URL is available. Otherwise a router-typed device
        /// gives No and any other device NotApplicable. This uses the detected
        /// DeviceTypeEx, not a user-provided type.
        /// </summary>
        static HdpStatusOfDetectedRouter GetAdminPageUrlStatus(this HdpDeviceViewModel deviceViewModel)
            => deviceViewModel.IsAdminPageUrlAvailable
            ? HdpStatusOfDetectedRouter.Yes
            : deviceViewModel.DeviceTypeEx.HasRouterType()
                ? HdpStatusOfDetectedRouter.No
                : HdpStatusOfDetectedRouter.NotApplicable;

        /// <summary>
        /// Follows the same three-way rule as the admin page status but is keyed on
        /// IsGatewayDevice, again using the detected DeviceTypeEx. A non-gateway Modem gives No,
        /// and a non-gateway MobilePhone gives NotApplicable.
        /// </summary>
        static HdpStatusOfDetectedRouter GetMainRouterStatus(this HdpDeviceViewModel deviceViewModel)
            => deviceViewModel.IsGatewayDevice
                ? HdpStatusOfDetectedRouter.Yes
                : deviceViewModel.DeviceTypeEx.HasRouterType()
                    ? HdpStatusOfDetectedRouter.No
                    : HdpStatusOfDetectedRouter.NotApplicable;
    }
}
