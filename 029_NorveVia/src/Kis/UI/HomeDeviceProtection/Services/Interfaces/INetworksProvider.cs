/*
 * Exposes only a read-only view of the networks, with no way to select or change them.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;

/// <summary>
/// Предоставляет список сетей.
/// </summary>
public interface INetworksProvider
{
    IReadOnlyCollection<NetworkConnectionState> GetNetworks();
}
