/*
 * Extension methods that read HDP facts from native network connection state, wireless
 * weak-settings records and device information. Most network accessors guard the state and the
 * Adapter or Network part they use, then return one field or map it. IsGatewayDevice and
 * IsDefinedMainRouter build on GetNetworkId and the router-type checks to decide whether a device
 * is a network's main router. The weak-settings helpers pick or count security flaws by their
 * IsIgnored flag. No state is kept between calls.
 */
namespace NorveVia.Kis.UI.HomeDeviceProtection.Common
{
    using System;
    using System.Linq;
    using NorveVia.Kis.UI.Services.Hdp;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
    using NorveVia.UI.Framework.Exceptions;
    using NorveVia.UI.Framework.Extensions.Objects;
    using NorveVia.UI.Framework.Guards;

    public static class HdpExtensions
    {
        public static HdpConnectionMedia GetConnectionMedia(this NetworkConnectionState network)
        {
            Guard.ArgumentIsNotNull(network);
            Guard.ArgumentIsNotNull(network.Adapter);

            switch (network.Adapter.Media)
            {
                case ConnectionMedia.Wired:
                    return HdpConnectionMedia.Ethernet;
                case ConnectionMedia.Wireless:
                    return HdpConnectionMedia.Wireless;
                default:
                    // Media values other than Wired and Wireless have no HDP mapping and raise
                    // UnexpectedValueException rather than falling back to a default, so a new
                    // media kind surfaces here as an exception.
                    throw new UnexpectedValueException(network.Adapter.Media);
            }
        }

        public static string GetMeshId(this NetworkConnectionState network)
        {
            Guard.ArgumentIsNotNull(network);
            Guard.ArgumentIsNotNull(network.Network);

            return network.Network.MeshId;
        }

        public static string GetNetworkId(this NetworkConnectionState network)
        {
            Guard.ArgumentIsNotNull(network);
            Guard.ArgumentIsNotNull(network.Network);

            return network.Network.Id;
        }

        public static string GetHashedNetworkId(this NetworkConnectionState network)
        {
            Guard.ArgumentIsNotNull(network);
            Guard.ArgumentIsNotNull(network.Network);

            return network.Network.HashedNetworkId;
        }

        public static string GetAdapterName(this NetworkConnectionState network)
        {
            Guard.ArgumentIsNotNull(network);
            Guard.ArgumentIsNotNull(network.Adapter);

            return network.Adapter.Name;
        }

        public static string GetAdapterId(this NetworkConnectionState network)
        {
            Guard.ArgumentIsNotNull(network);
            Guard.ArgumentIsNotNull(network.Adapter);

            return network.Adapter.AdapterId;
        }

        public static string GetNetworkName(this NetworkConnectionState network)
        {
            Guard.ArgumentIsNotNull(network);
            Guard.ArgumentIsNotNull(network.Network);

            return network.Network.Name;
        }

        public static bool IsWirelessNetwork(this NetworkConnectionState network)
        {
            Guard.ArgumentIsNotNull(network);
            Guard.ArgumentIsNotNull(network.Adapter);

            return network.Adapter.Media == ConnectionMedia.Wireless;
        }

        public static bool IsControlled(this NetworkConnectionState network)
        {
            Guard.ArgumentIsNotNull(network);

            return network.ControlStatus == NorveVia.Platform.NativeInterop.Eka.HomeNetworks.NetworkStatus.Controlled;
        }

        public static bool IsHomeNetwork(this NetworkConnectionState network)
        {
            Guard.ArgumentIsNotNull(network);

            return network.Status == ConnectionStatus.InHome;
        }

        public static bool IsIgnored(this NetworkConnectionState network)
        {
            Guard.ArgumentIsNotNull(network);

            // A home network is never ignored. Any other network is ignored when it is
            // disconnected or has no internet. For example, a connected public network with
            // internet is kept, while a non-home network that is connected but offline is ignored.
            return network.Status != ConnectionStatus.InHome && (!network.IsConnected || !network.HasInternet);
        }

        public static bool IsCurrentNetwork(this NetworkConnectionState network, string meshId)
        {
            Guard.ArgumentIsNotNull(network);

            // The given meshId matches either the network's real mesh id or the fake mesh id built
            // from its network id. Both comparisons are ordinal and therefore case-sensitive.
            return
                network.GetMeshId().Equals(meshId, StringComparison.Ordinal) ||
                MeshId.CreateFakeMeshId(network.GetNetworkId()).Equals(meshId, StringComparison.Ordinal);
        }

        public static bool IsRelatedToWeakSettings(this NetworkConnectionState network, WirelessNetworkWeakSettings weakSettings)
        {
            Guard.ArgumentIsNotNull(network);
            Guard.ArgumentIsNotNull(network.Adapter);
            Guard.ArgumentIsNotNull(network.Network);

            // Both the adapter id and the SSID must match, and the SSID is compared with the
            // network's Name. Two adapters seeing the same SSID therefore relate to different
            // weak-settings records.
            return weakSettings.AdapterId == network.Adapter.AdapterId && weakSettings.Ssid == network.Network.Name;
        }

        public static SecurityFlawInfo GetFirstSecurityFlawInfo(this WirelessNetworkWeakSettings wirelessWeakSettings)
        {
            Guard.ArgumentIsNotNull(wirelessWeakSettings);
            Guard.ArgumentIsNotNull(wirelessWeakSettings.SecurityFlaws);

            // Skips ignored flaws. When every flaw is ignored, or the list is empty,
            // FirstOrDefault returns the element type's default value.
            return wirelessWeakSettings.SecurityFlaws.FirstOrDefault(flaw => flaw.IsIgnored is false);
        }

        public static int GetActiveWirelessWeakSettingsQuantity(this WirelessNetworkWeakSettings wirelessWeakSettings)
        {
            Guard.ArgumentIsNotNull(wirelessWeakSettings);
            Guard.ArgumentIsNotNull(wirelessWeakSettings.SecurityFlaws);

            // Counts only flaws not marked ignored. Together with
            // GetIgnoredWirelessWeakSettingsQuantity, this accounts for every flaw in the list.
            return wirelessWeakSettings.SecurityFlaws.Where(descriptor => descriptor.IsIgnored is false).Count();
        }

        public static int GetIgnoredWirelessWeakSettingsQuantity(this WirelessNetworkWeakSettings wirelessWeakSettings)
        {
            Guard.ArgumentIsNotNull(wirelessWeakSettings);
            Guard.ArgumentIsNotNull(wirelessWeakSettings.SecurityFlaws);

            return wirelessWeakSettings.SecurityFlaws.Where(descriptor => descriptor.IsIgnored).Count();
        }

        public static bool IsInformationForTheSameDevice(
            this DeviceInformation device,
            DeviceInformation updatedDeviceInformation)
        {
            // A null on either side yields false instead of throwing. Identity rests only on
            // DeviceId, compared ordinally, so other fields may differ.
            return
                device is not null &&
                updatedDeviceInformation is not null &&
                device.DeviceId.Equals(updatedDeviceInformation.DeviceId, StringComparison.Ordinal);
        }

        public static bool IsGatewayDevice(
            this DeviceInformation device,
            NetworkConnectionState networkState)
        {
            if (device is null || networkState is null)
            {
                return false;
            }

            // A device recorded under another network never counts as the gateway, even if its
            // address equals this network's gateway.
            if (device.NetworkId != networkState.GetNetworkId())
            {
                return false;
            }

            // The address and the gateway must both be present. If either is missing, the result
            // is false rather than an exception.
            return device.Address?.HasValue == true && networkState.Gateway?.HasValue == true
                ? device.Address.Value.Equals(networkState.Gateway!.Value)
                : false;
        }

        public static bool IsDefinedMainRouter(
            this DeviceInformation device,
            NetworkConnectionState networkState)
        {
            // The && stops after IsGatewayDevice returns false, so a null device never reaches the
            // guard in HasDefinedRouterType through this path.
            return
                device.IsGatewayDevice(networkState) &&
                device.HasDefinedRouterType();
        }

        /// <summary>
        /// Only MobilePhone and Tablet count as mobile.
        /// </summary>
        public static bool IsMobileDevice(
            this DeviceType type)
            => type.In(new[] { DeviceType.MobilePhone, DeviceType.Tablet });

        /// <summary>
        /// Router and Modem are the two types treated as router-like, both here and in the
        /// statistics status helpers.
        /// </summary>
        public static bool HasRouterType(
            this DeviceType type)
            => type.In(new[] { DeviceType.Router, DeviceType.Modem });

        private static bool HasDefinedRouterType(
            this DeviceInformation device)
        {
            Guard.ArgumentIsNotNull(device);

            // A user-provided type overrides the detected DeviceTypeEx whenever it has a value.
            // For example, a device detected as Router but set by the user to Tablet is not
            // router-typed, and is therefore not a defined main router.
            var userDefinedType = device.UserProvidedInformation?.DeviceTypeEx;

            return userDefinedType.HasValue
                ? userDefinedType.Value.HasRouterType()
                : device.DeviceTypeEx.HasRouterType();
        }
    }
}
