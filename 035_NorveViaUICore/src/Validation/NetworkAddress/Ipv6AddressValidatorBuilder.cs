using System.Net.Sockets;

namespace NorveVia.UI.Core.Validation.NetworkAddress;

public sealed class Ipv6AddressValidatorBuilder : IpAddressValidatorBuilderBase<Ipv6AddressValidatorBuilder>
{
    protected override AddressFamily Family => AddressFamily.InterNetworkV6;
}
