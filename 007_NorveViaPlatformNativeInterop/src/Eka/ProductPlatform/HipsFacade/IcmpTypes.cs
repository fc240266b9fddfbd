/*
 * Gives names to ICMPv4 type numbers, which are one-byte values in the ICMP header. The enum is
 * uint-backed so that Any can lie outside that range.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    public enum IcmpTypes : uint
    {
        /// <summary>
        /// 0xFFFFFFFF is above 255, so Any can never equal a real type read from a packet.
        /// </summary>
        Any = 0xFFFFFFFF,
        EchoReply = 0,
        /// <summary>
        /// Types 1, 2 and 7 have no name here, so such values read from native data show up as bare
        /// numbers.
        /// </summary>
        DestinationUnreachable = 3,
        SourceQuench = 4,
        Redirect = 5,
        AlternateHostAddress = 6,
        EchoRequest = 8,
        RouterAdvertisement = 9,
        RouterSolicitation = 10,
        TimeExceeded = 11,
        ParameterProblem = 12,
        Timestamp = 13,
        TimestampReply = 14,
        InformationRequest = 15,
        InformationReply = 16,
        AddressMaskRequest = 17,
        AddressMaskReply = 18,
        Traceroute = 30,
        DatagramConversionError = 31,
        MobileHostRedirect = 32,
        IPv6WhereAreYou = 33,
        IPv6IAmHere = 34,
        MobileRegistrationRequest = 35,
        MobileRegistrationReply = 36,
        DomainNameRequest = 37,
        DomainNameReply = 38,
        Skip = 39,
        Photuris = 40,
        ExperimentalMobilityProtocols = 41
    }
}
