/*
 * Lists ICMP message types, numbered 0 to 28 in written order with Any as 0.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    /// <summary>
    /// Values are positions, not ICMP type numbers: Echo is 6 here while an echo request is ICMP
    /// type 8, and inserting a member renumbers every later one.
    /// </summary>
    public enum IcmpDisplayType
    {
        Any,
        EchoReply,
        DestinationUnreachable,
        SourceQuench,
        Redirect,
        AlternateHostAddress,
        Echo,
        RouterAdvertisement,
        RouterSolicitation,
        TimeExceeded,
        ParameterProblem,
        Timestamp,
        TimestampReply,
        InformationRequest,
        InformationReply,
        AddressMaskRequest,
        AddressMaskReply,
        Traceroute,
        DatagramConversionError,
        MobileHostRedirect,
        IPv6WhereAreYou,
        IPv6IAmHere,
        MobileRegistrationRequest,
        MobileRegistrationReply,
        DomainNameRequest,
        DomainNameReply,
        IcmpSkip,
        Photuris,
        ExperimentalMobilityProtocol
    }
}
