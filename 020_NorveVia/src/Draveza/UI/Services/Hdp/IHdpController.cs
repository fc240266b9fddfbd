using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Services.Hdp
{
    /// <summary>
    /// Each event tells listeners to read the matching property again.
    /// </summary>
    public interface IHdpController
    {
        /// <summary>
        /// Indicates that HDP option is enabled in BRINENO settings.
        /// </summary>
        bool IsHdpEnabled { get; }

        /// <summary>
        /// Indicates whether premium features should be available or not.
        /// </summary>
        bool HasPremiumFeatures { get; }

        /// <summary>
        /// Contains information why HDP feature is blocked.
        /// Or null if it isn't blocked.
        /// </summary>
        HdpBlockingState? BlockingState { get; }

        /// <summary>
        /// Connected internet-accessible networks. 
        /// </summary>
        ICollection<IHdpNetworkInfo> ConnectedNetworks { get; }

        /// <summary>
        /// Currently selected network on the top panel.
        /// </summary>
        IHdpNetworkState SelectedHdpNetworkState { get; }

        event EventHandler HdpEnabledChanged;

        event EventHandler SelectedNetworkStateChanged;

        event EventHandler ConnectedNetworksChanged;
    }
}
