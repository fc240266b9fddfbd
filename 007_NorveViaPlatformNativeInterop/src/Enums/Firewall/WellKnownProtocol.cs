namespace NorveVia.Platform.NativeInterop.Enums.Firewall
{
	/// <summary>
	/// Protocol of a firewall event or connection, read from the report's Proto byte: the values are
	/// the IP protocol numbers. The upper-case names are the spellings some callers use.
	/// </summary>
	public enum WellKnownProtocol : byte
	{
		Icmp4 = 1,
		Tcp = 6,
		Udp = 17,
		Icmp6 = 58,

		ICMP = Icmp4,
		TCP = Tcp,
		UDP = Udp,
		ICMPv6 = Icmp6,
	}
}
