using System;
using System.Collections.Immutable;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Events;

namespace NorveVia.Ksde.UI.Services.VpnProtocolAvailability
{
    /// <summary>
    /// Represents a wrapper for a service which provides available VPN protocols.
    /// </summary>
    public interface IVpnProtocolAvailabilityProviderWrapper
    {
        /// <summary>
        /// Gets list with currently available VPN-protocols.
        /// </summary>
        /// <param name="forceUpdate">Specifies whether it is necessary to update the list of available protocols or it is possible to get a cached result.</param>
        /// <returns>Unmutable array with currently available VPN-protocols.</returns>
        ImmutableArray<VpnProtocol> GetProtocols(Boolean forceUpdate = false);

        /// <summary>
        /// Occurs when the collection of available VPN-protocols have been changed.
        /// </summary>
        event DataEventHandler<ImmutableArray<VpnProtocol>> AvailableVpnProtocolsChanged;
    }
}
