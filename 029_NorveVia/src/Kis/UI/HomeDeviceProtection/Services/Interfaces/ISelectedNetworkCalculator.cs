/*
 * Declares one method that chooses a network connection from a sequence, given the mesh identifier
 * of the selected network.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
public interface ISelectedNetworkCalculator
{
    NetworkConnectionState SelectNetworkOrFirstConnectedInMeshNetwork(IEnumerable<NetworkConnectionState> networksConnections, 
        string selectedNetworkMeshId);
}
