/*
 * Values follow the IANA IP protocol numbers, for example TCP 6, UDP 17 and ICMPv6 58.
 */
namespace NorveVia.Kis.UI.Services
{
    public enum NetworkProtocol
	{
		Undefined = 0,
		TCP = 6,
		UDP = 17,
		ICMP = 1,
		ICMPv6  = 58,
		IGMP = 2,
		GRE = 47,
	}
}
