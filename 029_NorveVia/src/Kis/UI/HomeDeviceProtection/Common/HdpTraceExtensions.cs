/*
 * Extension methods that turn home device protection objects into one-line strings for trace logs.
 * Most check the object for null and return a fixed marker text instead, but they read nested
 * members without checks, so those members must be set. Overloads call each other to describe
 * nested data: a list item describes its connection, wireless settings list their flaws, and a
 * device lists its installed products.
 */
using System.Linq;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Core;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Common;

public static class HdpTraceExtensions
{
    /// <summary>
    /// The hash code tells view model instances apart in the log, and connection details come from
    /// the GetTraceInformation overload that matches NetworkConnection's type.
    /// </summary>
    public static string GetTraceInformation(this HdpNetworkListItemViewModel viewModel)
    {
        return viewModel is null
            ? "null"
            : $"hash {viewModel.GetHashCode()} - {viewModel.NetworkConnection.GetTraceInformation()}";
    }

    /// <summary>
    /// Connection and State appear through their own ToString, not through the connection overload.
    /// </summary>
    public static string GetTraceInformation(this IHdpNetworkState networkState)
    {
        return networkState is null
            ? "null"
            : $"{networkState.Connection} - {networkState.State}";
    }

    /// <summary>
    /// Only a null outer object is handled, because Network and Adapter are dereferenced directly.
    /// Ids print as Id/HashedNetworkId.
    /// </summary>
    public static string GetTraceInformation(this NetworkConnectionState network)
    {
        return network is not null
            ? $"{network.Network.Name} - {network.Network.MeshId} - " +
              $"{network.Network.Id}/{network.Network.HashedNetworkId} - " +
              $"{network.Adapter.AdapterId} - {network.Status} - {network.Adapter.Media} - " +
              $"{(network.IsConnected ? "connected" : "not connected")} - " +
              $"{(network.HasInternet ? "has internet" : "hasn't internet")} - " +
              $"{(network.IsDeviceNotificationDisabled ? "notifications disabled" : "notifications enabled")}"
            : "Network is null";
    }

    /// <summary>
    /// Weak settings counts print as active/ignored, so 3 active and 1 ignored give "3/1". Both
    /// NetworkWeakSettings and OpenPortsIssues must be non-null.
    /// </summary>
    public static string GetTraceInformation(this MainIssuesViewModel networkIssues)
    {
        return networkIssues is not null
            ? $"{networkIssues.NetworkWeakSettings.NetworkName} - {networkIssues.NetworkWeakSettings.AdapterId} - " +
              $"WeakSettigs (Active/Ignored): " +
              $"{networkIssues.NetworkWeakSettings.ActiveWeakSettingsQuantity}/{networkIssues.NetworkWeakSettings.IgnoredWeakSettingsQuantity} - " +
              $"OpenPortsQuantity: {networkIssues.OpenPortsIssues.ActiveOpenPortsQuantity}"
            : "NetworkIssues is null";
    }

    /// <summary>
    /// Ports are joined with bare commas inside brackets, so ports 80 and 443 give "[80,443]".
    /// </summary>
    public static string GetTraceInformation(this OpenPortsInfo openPortsInfo)
    {
        return openPortsInfo is not null
            ? $"{openPortsInfo.NetworkName} - {openPortsInfo.NetworkId} - {openPortsInfo.DeviceName} - {openPortsInfo.DeviceId} - {openPortsInfo.LastScanTime} - " +
              $"[{string.Join(",", openPortsInfo.Ports)}] - {(openPortsInfo.Ignored ? "ignored" : "not ignored")}"
            : "Ports info is null";
    }

    /// <summary>
    /// Each flaw is padded with spaces before joining, so two flaws give "[ A , B ]", where A and B
    /// are SecurityFlawInfo strings. SecurityFlaws must be non-null.
    /// </summary>
    public static string GetTraceInformation(this WirelessNetworkWeakSettings wirelessWeakSettings)
    {
        string initialString = "Wireless network weak settings info";
        return wirelessWeakSettings is not null
            ? $"{initialString}: name - {wirelessWeakSettings.Ssid}; adapterId - {wirelessWeakSettings.AdapterId}; " +
              $"id - {wirelessWeakSettings.HashedId}/{wirelessWeakSettings.HashedNetworkId}; " +
              $"security flaws - [{string.Join(",", from t in wirelessWeakSettings.SecurityFlaws select $" {t.GetTraceInformation()} ")}]"
            : $"{initialString} is null";
    }

    /// <summary>
    /// GetType prints the runtime type's full name, which tells apart implementations of the
    /// interface.
    /// </summary>
    public static string GetTraceInformation(this INetworkWeakSettings weakSettings)
    {
        string initialString = "Network weak settings info";
        return weakSettings is not null
            ? $"{initialString}" +
              $": type - {weakSettings.GetType()}; name - {weakSettings.NetworkName}; " +
              $"adapter - {weakSettings.AdapterId}; state - {weakSettings.State}"
            : $"{initialString}" + $"is null";
    }

    /// <summary>
    /// A missing user-provided record leaves the user name and user types empty, and a null or
    /// valueless Address prints "no ip address". MAC bytes become uppercase two-digit hex joined by
    /// hyphens, so 0x0A and 0x1B give "0A-1B". MacAddress and InstalledProducts must be non-null.
    /// </summary>
    public static string GetTraceInformation(this DeviceInformation device)
    {
        return device is not null
            ? $"Name: {device.Name}, User Name: {device.UserProvidedInformation?.Name.GetStringOrEmpty()}, Vendor: {device.Vendor}, " +
              $"Device Model = {device.DeviceModel}, Device Type = {device.DeviceType}, User Device Type = {device.UserProvidedInformation?.DeviceType?.ToString() ?? string.Empty}, " +
              $"Ip: {(device.Address?.HasValue ?? false ? device.Address.Value.ToString() : "no ip address")}, " +
              $"Mac: {string.Join("-", device.MacAddress.Select(b => b.ToString("X2")))}, " +
              $"Is Online: {device.IsOnline}, Host Type: {device.HostType}, " +
              $"DeviceId: {device.DeviceId}, NetworkId: {device.NetworkId}, " +
              $"Device Type Ex = {device.DeviceTypeEx}, User Device Type Ex = {device.UserProvidedInformation?.DeviceTypeEx?.ToString() ?? string.Empty}, " +
              $"InstalledProducts: {string.Join(",", device.InstalledProducts.Select(GetInstalledProductInfo))}, AdminPageUrl: {device.AdminPageUrl}, " +
              $"IsNewDevice: {device.IsNewDevice}"
            : "Device is null";
    }

    /// <summary>
    /// Unlike the other overloads, this one has no null branch. The wireless settings overload
    /// calls it once per flaw.
    /// </summary>
    public static string GetTraceInformation(this SecurityFlawInfo flawDescriptor)
    {
        return $"FlawType:{flawDescriptor.Flaw}; " +
               $"Discovery:{flawDescriptor.DiscoveryDate}; " +
               $"IsIgnored:{flawDescriptor.IsIgnored}";
    }
    
    /// <summary>
    /// Passed as a method group to Select, it wraps each installed product in brackets.
    /// </summary>
    private static string GetInstalledProductInfo(this InstalledProduct product)
    {
        return $"[LocalizedName: {product.LocalizedName}; LocalizedDescription: {product.LocalizedDescription}; IsCurrentUser: {product.IsCurrentUser}]";
    }
}
