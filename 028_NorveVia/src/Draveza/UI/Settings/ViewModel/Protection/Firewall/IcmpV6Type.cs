/*
 * Lists ICMPv6 message types whose values match the ICMPv6 type numbers, with Default as 0.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    public enum IcmpV6Type
    {
        Default,
        DestinationUnreachable,
        PacketTooBig,
        TimeExceeded,
        ParameterProblem,
        /// <summary>
        /// Later members count up from here, so EchoReply is 129 and
        /// CertificationPathAdvertisementMessage is 149; inserting a member in this run shifts all
        /// that follow off their type numbers.
        /// </summary>
        EchoRequest = 128,
        EchoReply,
        MulticastListenerQuery,
        MulticastListenerReport,
        MulticastListenerDone,
        RouterSolicitation,
        RouterAdvertisement,
        NeighborSolicitation,
        NeighborAdvertisement,
        RedirectMessage,
        RouterRenumbering,
        NodeInformationQuery,
        NodeInformationResponse,
        InverseNeighborDiscoverySolicitationMessage,
        InverseNeighborDiscoveryAdvertisementMessage,
        Version2MulticastListenerReport,
        HomeAgentAddressDiscoveryRequestMessage,
        HomeAgentAddressDiscoveryReplyMessage,
        MobilePrefixSolicitation,
        MobilePrefixAdvertisement,
        CertificationPathSolicitationMessage,
        CertificationPathAdvertisementMessage,
        /// <summary>
        /// Restarts at 151, leaving 150 without a member; the next two become 152 and 153.
        /// </summary>
        MulticastRouterAdvertisement = 151,
        MulticastRouterSolicitation,
        MulticastRouterTermination
    }
}
