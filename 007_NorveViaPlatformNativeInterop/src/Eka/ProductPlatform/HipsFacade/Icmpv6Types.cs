/*
 * Gives names to ICMPv6 type numbers from the one-byte type field, widened to uint so that Any
 * fits outside that range.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    public enum Icmpv6Types : uint
    {
        /// <summary>
        /// Any at 0xFFFFFFFF cannot collide with any real type from 0 to 255.
        /// </summary>
        Any = 0xFFFFFFFF,
        /// <summary>
        /// Under the ICMPv6 standard, types below 0x80 are error messages and types from 0x80
        /// upward are informational.
        /// </summary>
        DestinationUnreachable = 0x01,
        PacketTooBig = 0x02,
        TimeExceeded = 0x03,
        ParameterProblem = 0x04,
        EchoRequest = 0x80,
        EchoReply = 0x81,
        MulticastListenerQuery = 0x82,
        MulticastListenerReport = 0x83,
        MulticastListenerDone = 0x84,
        RouterSolicitation = 0x85,
        RouterAdvertisement = 0x86,
        NeighborSolicitation = 0x87,
        NeighborAdvertisement = 0x88,
        RedirectMessage = 0x89,
        RouterRenumbering = 0x8A,
        ICMPNodeInformationQuery = 0x8B,
        ICMPNodeInformationResponse = 0x8C,
        InverseNeighborDiscoverySolicitationMessage = 0x8D,
        InverseNeighborDiscoveryAdvertisementMessage = 0x8E,
        MulticastListenerDiscoveryReports = 0x8F,
        HomeAgentAddressDiscoveryRequestMessage = 0x90,
        HomeAgentAddressDiscoveryReplyMessage = 0x91,
        MobilePrefixSolicitation = 0x92,
        MobilePrefixAdvertisement = 0x93,
        CertificationPathSolicitation = 0x94,
        CertificationPathAdvertisement = 0x95,
        /// <summary>
        /// 0x96 has no entry, so a type of 150 has no name here.
        /// </summary>
        MulticastRouterAdvertisement = 0x97,
        MulticastRouterSolicitation = 0x98,
        MulticastRouterTermination = 0x99,
        RPLControlMessage = 0x9B
    }
}
